/*
 * Enumerations used with the API wrappers.
 */
using System;
using System.ComponentModel;
namespace Intuit.Jalrato.Map.Features.QuickBaseApi
{
	public enum FieldMode                { Standard, Formula, Lookup };

	public enum FieldType
	{
		Checkbox, Dblink, Date,     Duration, Email,    File, Float, Currency,
		Rating,   Phone,  Text, Timeofday,    Url
	};
	public enum PermissionLevel  {none, any, own};

	/// <summary>
	/// Values are bit flags and may be combined with OR; 8 is unused, and csv | sortorder_A gives
	/// 32 + 128 = 160.
	/// </summary>
	[Flags]
	public enum GenResultTableOptions
	{
		ned=1, nvw=2, phd=4,abs=16, csv=32, tsv=64,
		sortorder_A=128, sortorder_D=256
	};
	/// <summary>
	/// This is the enum for Query Output Format.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public enum QueryOutputFormat { Flat, Structured };
}

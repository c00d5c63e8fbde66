namespace MekmGlobals
{
	/// <summary>
	/// The numbers that frmErrorBox shows with an error.
	/// </summary>
	public enum ErrorNums
	{
		ErrorSourceImportLib = 1,
		FirmwareUpdaterConnection,
		OldSqlServer
	}
}

namespace IxroVik.GUI
{
	/// <summary>
	/// Column indexes of AppForm's procedure grid, in the designer's column order.
	/// </summary>
	public enum GridColumn
	{
		FIX_ID,
		FIX_NAME,
		FIX_BUTTON,
		FIX_STATUS
	}
}

namespace TelvaRix.Checkmark.Data
{
	/// <summary>
	/// Stored as its number in the Type column and the "Type" attribute; 0 is a checklist.
	/// </summary>
	public enum enumItemType
	{
		CHECKLIST = 0,
		TASK = 1
	}

	/// <summary>
	/// What ChecklistDataManager.Save does with an item: nothing, insert, update or delete.
	/// </summary>
	public enum enumRowState
	{
		UNCHANGED,
		NEW,
		MODIFIED,
		DELETED
	}
}

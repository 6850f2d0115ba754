namespace TelvaRix.Checkmark.Data
{
	/// <summary>
	/// Action details of a checklist or task. Nothing reads or writes it yet.
	/// </summary>
	public class ChecklistDataActionInfo
	{
	}
}

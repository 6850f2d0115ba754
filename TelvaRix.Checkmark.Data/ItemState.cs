namespace TelvaRix.Checkmark.Data
{
	/// <summary>
	/// Tick state of a node in a checklist tree.
	/// </summary>
	public class BaseItemState
	{
		public bool Checked { get; set; }

		public BaseItemState()
		{
			Checked = false;
		}

		public BaseItemState(BaseItemState state)
		{
			Checked = state.Checked;
		}
	}

	public class CheckableItemState : BaseItemState
	{
	}

	/// <summary>
	/// A category also remembers whether it was expanded; a new one starts collapsed.
	/// </summary>
	public class CategoryItemState : BaseItemState
	{
		public bool Expanded { get; set; }

		public CategoryItemState()
		{
			Expanded = false;
		}

		public CategoryItemState(CategoryItemState state) : base(state)
		{
			Expanded = state.Expanded;
		}
	}
}

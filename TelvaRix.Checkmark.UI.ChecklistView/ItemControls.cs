using TelvaRix.Checkmark.Data;

namespace TelvaRix.Checkmark.UI.ChecklistView
{
    /// <summary>
    /// The root's pane: the view never shows it, so it holds nothing.
    /// </summary>
    public class RootItemControl : BaseItemControl
    {
    }

    /// <summary>
    /// Title and note of a category.
    /// </summary>
    public class CategoryItemControl : NonChecklistItemControl
    {
    }

    /// <summary>
    /// Title and note of a simple item.
    /// </summary>
    public class SimpleItemControl : NonChecklistItemControl
    {
    }
}

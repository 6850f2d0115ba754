using System.Collections.Generic;

namespace TelvaRix.Checkmark.Data
{
	/// <summary>
	/// A node holding one value and its child nodes, in order.
	/// </summary>
	public class TreeNode<T>
	{
		public T data;
		private List<TreeNode<T>> mlstChildren;

		public TreeNode(T nodeData)
		{
			data = nodeData;
			mlstChildren = new List<TreeNode<T>>();
		}

		public T getData()
		{
			return data;
		}

		public List<TreeNode<T>> getChildren()
		{
			return mlstChildren;
		}

		/// <summary>
		/// Appends node after the children already added.
		/// </summary>
		public void addChild(TreeNode<T> node)
		{
			mlstChildren.Add(node);
		}
	}

	/// <summary>
	/// A node of a checklist tree: the root, a category, a simple item or a task item.
	/// </summary>
	public class ChecklistNode : TreeNode<BaseItemData>
	{
		public enum ItemType
		{
			Root,
			Category,
			SimpleItem,
			TaskItem
		}

		public ChecklistNode(BaseItemData nodeData) : base(nodeData)
		{
		}

		/// <summary>
		/// Makes new data of the given kind. A new root gets a new ChecklistData, which gives the
		/// root its title.
		/// </summary>
		public ChecklistNode(ItemType type) : base(NewItemData(type))
		{
		}

		private static BaseItemData NewItemData(ItemType type)
		{
			switch(type)
			{
				case ItemType.Root:
					RootItemData rootData = new RootItemData();
					rootData.Data = new ChecklistData();
					return rootData;
				case ItemType.Category:
					return new CategoryItemData();
				case ItemType.SimpleItem:
					return new SimpleItemData();
				default:
					return new TaskItemData();
			}
		}
	}
}

/*
 * Defines the data carried by nodes of a checklist tree: a category node with title, note, color
 * and expansion state, and a root node linked to its owning record. Each type reads known
 * attributes into properties through ReadAttribute and writes them back through WriteAttribute.
 * The attribute map in BaseItemData decides which names are written and in what order. Reading
 * stores every attribute in that map, so names that no subclass handles are written back with
 * their original values.
 */
using System;
using System.Xml;
using System.Collections;
using System.Collections.Specialized;

namespace TelvaRix.Checkmark.Data
{
	/// <summary>
	/// Base for nodes in a checklist tree. _mapAttribToValue keeps every attribute name in order, so
	/// subclasses write known attributes themselves and unknown ones are written back as they were
	/// read.
	/// </summary>
	public abstract class BaseItemData
	{
		public BaseItemState ItemState{ get; set; }
		
		public const string ITEMDATA_VERSION = "Version";
		public const string ITEMDATA_TYPE = "Type";
		public const string ITEMDATA_TITLE = "Title";
		public const string ITEMDATA_NOTE = "Note";
		public const string ITEMDATA_DUEDATE = "DueDate";
		public const string ITEMDATA_COLOR = "Color";
		public const string ITEMDATA_SHOWTOTAL = "ShowTotal";
		public const string ITEMDATA_NUMBER = "Number";
		public const string ITEMDATA_UNIT = "Unit";
		public const string ITEMDATA_ITEMID = "ItemId";

        private OrderedDictionary _mapAttribToValue;

		public abstract string GetTitle();
		public abstract ChecklistNode.ItemType GetItemType();
		public abstract bool ReadAttribute(XmlAttribute attrib);
		public abstract bool WriteAttribute(XmlWriter xmlWriter, string strName);
		
		public BaseItemData()
		{
			_mapAttribToValue = new OrderedDictionary();
			// This virtual call runs the subclass override before the subclass constructor body.
			// It seeds the map with that type's known names set to null, so those names are always
			// written first and in a fixed order.
			GetEditableAttribs(_mapAttribToValue);
		}
		
		/// <summary>
		/// The copy gets its own map with the same attributes, so it writes what the source would.
		/// </summary>
		public BaseItemData(BaseItemData data)
		{
			_mapAttribToValue = new OrderedDictionary();
			foreach(DictionaryEntry entry in data._mapAttribToValue){
				_mapAttribToValue.Add(entry.Key, entry.Value);
			}
		}
		
		protected string GetStringAttribute(XmlAttributeCollection attribs, string strName)
		{
			XmlNode node = attribs.GetNamedItem(strName);
			if(node != null){
				return node.Value;
			}
			
			return string.Empty;
		}
		
		/// <summary>
		/// A missing attribute gives -1; a present but non-numeric one throws FormatException.
		/// </summary>
		protected int GetIntAttribute(XmlAttributeCollection attribs, string strName)
		{
			XmlNode node = attribs.GetNamedItem(strName);
			if(node != null){
				return int.Parse(node.Value);
			}
			
			return -1;
		}

		protected bool GetBooleanAttribute(XmlAttributeCollection attribs, string strName)
		{
			XmlNode node = attribs.GetNamedItem(strName);
			if(node != null){
				return bool.Parse(node.Value);
			}
			
			return false;
		}
		
		/// <summary>
		/// Accepts "true" or "false" in any case. Any other text counts as checked only when it is
		/// exactly "1", so "0" or "yes" leave the item unchecked. ItemState must already be set.
		/// </summary>
		protected void ReadChecked(string strValue)
		{
			bool bChecked;
			if(bool.TryParse(strValue, out bChecked)){
				ItemState.Checked = bChecked;
			}else{
			    ItemState.Checked = strValue == "1";
			}
		}
		
		public virtual void ReadXmlString(XmlNode node)
		{
			XmlAttributeCollection attribs = node.Attributes;
			foreach(XmlAttribute attrib in attribs)
			{
				// The return value is not used here. Every attribute is stored in the map whether
				// or not the subclass handled it. A name already present keeps its position, and
				// only its value changes.
				ReadAttribute(attrib);
				if(_mapAttribToValue.Contains(attrib.Name)){
					_mapAttribToValue[attrib.Name] = attrib.Value;
				}else{
					_mapAttribToValue.Add(attrib.Name, attrib.Value);
				}
			}
		}
		
		public virtual void WriteXmlString(XmlWriter xmlWriter)
		{
			foreach(string strKey in _mapAttribToValue.Keys)
			{
				// Each name is first offered to the subclass, which writes the current property
				// value. Only the names it declines fall back to the raw value stored on read.
				if(!WriteAttribute(xmlWriter, strKey)){
					xmlWriter.WriteAttributeString(strKey, _mapAttribToValue[strKey] as string);
				}
			}
		}
		
		/// <summary>
		/// Leaf by default; CategoryItemData and RootItemData override this to return true.
		/// </summary>
		public virtual bool CanHaveChildren()
		{
			return false;
		}
		
		public virtual void GetEditableAttribs(OrderedDictionary odict)
		{
		}
	}
	
	public abstract class NonChecklistItemData : BaseItemData
	{
		public string Title { get; set; }
		public string Note { get; set; }
		public string DueDate { get; set; }
		
		public NonChecklistItemData()
		{
		    Title = string.Empty;
		    Note = string.Empty;
		    DueDate = string.Empty;
		}
		
		public NonChecklistItemData(NonChecklistItemData data) : base(data)
		{
		    Title = data.Title;
		    Note = data.Note;
		    DueDate = data.DueDate;		
		}
		
		public override string GetTitle()
		{
			return Title;
		}
	}
	
	public class CategoryItemData : NonChecklistItemData
	{
		public int BGColor { get; set; }
		public bool ShowTotal { get; set; }
		
		public CategoryItemData()
		{
			BGColor = -1;
			ShowTotal = false;
			ItemState = new CategoryItemState();
		}
		
		public CategoryItemData(CategoryItemData data) :base (data)
		{
			BGColor = data.BGColor;
			ShowTotal = data.ShowTotal;
			ItemState = new CategoryItemState(data.ItemState as CategoryItemState);
		}

		public override ChecklistNode.ItemType GetItemType()
		{
			return ChecklistNode.ItemType.Category;
		}
		
		public override bool CanHaveChildren()
		{
			return true;
		}
		
		public override bool ReadAttribute(XmlAttribute attrib)
		{
			string name = attrib.Name;
			if(name == ITEMDATA_TITLE){
				Title = attrib.Value;
			}else if(name == ITEMDATA_NOTE){
				Note = attrib.Value;
			}else if(name == ITEMDATA_DUEDATE){
			    DueDate = attrib.Value;
			}else if(name == ITEMDATA_COLOR){
			    BGColor = int.Parse(attrib.Value);
			}else if(name == ITEMDATA_SHOWTOTAL){
			    ShowTotal = bool.Parse(attrib.Value);
			}else if(name == "Checked"){
				ReadChecked(attrib.Value);
			}else if(name == "Expanded"){
				(ItemState as CategoryItemState).Expanded = bool.Parse(attrib.Value);
			}else{
			    return false;
			}
			return true;
		}
		
		/// <summary>
		/// DueDate is not seeded here, so it is written only when a DueDate attribute was present
		/// on read.
		/// </summary>
		public override void GetEditableAttribs(OrderedDictionary odict)
		{
			odict.Add(ITEMDATA_TYPE, null);
			odict.Add(ITEMDATA_TITLE, null);
			odict.Add(ITEMDATA_NOTE, null);
			odict.Add(ITEMDATA_COLOR, null);
			odict.Add(ITEMDATA_SHOWTOTAL, null);
			odict.Add("Checked", null);
			odict.Add("Expanded", null);
		}

		public override bool WriteAttribute(XmlWriter xmlWriter, string strName)
		{
			if(strName == ITEMDATA_TYPE){
				// A category always writes Type as "0", whatever value was read.
				xmlWriter.WriteAttributeString(ITEMDATA_TYPE, "0");
			}else if(strName == ITEMDATA_TITLE){
				xmlWriter.WriteAttributeString(ITEMDATA_TITLE, Title);
			}else if(strName == ITEMDATA_NOTE){
				xmlWriter.WriteAttributeString(ITEMDATA_NOTE, Note);
			}else if(strName == ITEMDATA_DUEDATE){
				xmlWriter.WriteAttributeString(ITEMDATA_DUEDATE, DueDate);
			}else if(strName == ITEMDATA_COLOR){
				xmlWriter.WriteAttributeString(ITEMDATA_COLOR, BGColor.ToString());
			}else if(strName == ITEMDATA_SHOWTOTAL){
				// bool.ToString gives "True"/"False", which bool.Parse reads back.
				xmlWriter.WriteAttributeString(ITEMDATA_SHOWTOTAL, ShowTotal.ToString());
			}else if(strName == "Checked"){
				xmlWriter.WriteAttributeString("Checked", ItemState.Checked.ToString());
			}else if(strName == "Expanded"){
				xmlWriter.WriteAttributeString("Expanded", (ItemState as CategoryItemState).Expanded.ToString());
			}else{
				return false;
			}
	        
	        return true;
		}
	}
	
	public abstract class ChecklistItemData : BaseItemData
	{
		public long Id{ get; set; }
		public BaseCalData Data{ get; set; }
		
		public ChecklistItemData()
		{
			Id = -1;
			ItemState = new CheckableItemState();
		}
		
		/// <summary>
		/// There is no explicit base call, so BaseItemData's parameterless constructor runs. The
		/// copy's attribute map is therefore seeded afresh through GetEditableAttribs rather than
		/// copied from the source, and setting ItemState is left to the subclass.
		/// </summary>
		public ChecklistItemData(ChecklistItemData data)
		{
			Id = data.Id;
			Data = data.Data;
		}
		
		public override string GetTitle()
		{
			// Data stays null until LoadListData links the root to its record; from then on the
			// title comes from that record.
			if(Data == null){
				return string.Empty;
			}
			
			return Data.Title;
		}
	}

	public class RootItemData: ChecklistItemData
	{
		public RootItemData()
		{
			ItemState = new CheckableItemState();
		}
		
		public RootItemData(RootItemData data) : base(data)
		{
			ItemState = new BaseItemState(data.ItemState);
		}

		public override ChecklistNode.ItemType GetItemType()
		{
			return ChecklistNode.ItemType.Root;
		}
		
		public override bool CanHaveChildren()
		{
			return true;
		}
	    
		public override bool ReadAttribute(XmlAttribute attrib)
		{
			// Root attributes set no properties. They all pass through the map unchanged, except
			// that Version is replaced on write.
			return false;
		}
		
		public override void GetEditableAttribs(OrderedDictionary odict)
		{
			odict.Add(ITEMDATA_VERSION, null);
		}

		public override bool WriteAttribute(XmlWriter xmlWriter, string strName)
		{
			if(strName == ITEMDATA_VERSION){
				// Version is always written as "0", whatever value was read.
				xmlWriter.WriteAttributeString(ITEMDATA_VERSION, "0");
			}else{
				return false;
			}
			return true;
		}		
	}	
}

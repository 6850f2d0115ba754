/*
 * Keeps the list of task groups: four built-in groups with ids zero or below, then groups read
 * from a DataTable. LoadData rebuilds the whole list on each call, and until it runs the list is
 * empty. GetVisibleNonDefaultGroups returns only table groups whose Visible flag is set.
 * AddToValueList puts every group, built-in ones included, into an Infragistics ValueList as id
 * and name pairs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using Infragistics.Win;

namespace TelvaRix.Checkmark.Models.Settings
{
    public class GroupModels
    {
        #region public constant fields
        
        /// <summary>
        /// Built-in groups use zero and negative ids, and LoadData adds them ahead of any table
        /// rows.
        /// </summary>
        public const int GROUP_ALL = 0;
        public const int GROUP_FAVORITES = -1;
        public const int GROUP_TRASH = -2;
        public const int GROUP_FINISHED = -3;
        public const int GROUP_DEFAULT = 1;

        public const string ALL = "All";
        public const string FAVORITES = "Favorites";
        public const string TRASH = "Trash";
        public const string FINISHED = "Finished";

        #endregion

        #region private data
        List<GroupModel> mGroupList;
        #endregion

        #region constructor
        public GroupModels()
        {
            mGroupList = new List<GroupModel>();
        }
        #endregion

        #region private methods

        /// <summary>
        /// Built-in groups are marked Default and Visible, so GetVisibleNonDefaultGroups leaves
        /// them out while AddToValueList keeps them.
        /// </summary>
        private GroupModel GetDefaultGroupData(int nId, string strName)
        {
            GroupModel model = new GroupModel();
            model.Id = nId;
            model.Name = strName;
            model.Default = true;
            model.Visible = true;
            return model;
        }
        #endregion

        #region public methods

        public void LoadData(DataTable dt)
        {
            // Clearing first makes repeated loads replace the list rather than append to it. The
            // built-ins always come first, in the order All, Favorites, Trash, Finished.
            mGroupList.Clear();
            mGroupList.Add(GetDefaultGroupData(GROUP_ALL, ALL));
            mGroupList.Add(GetDefaultGroupData(GROUP_FAVORITES, FAVORITES));
            mGroupList.Add(GetDefaultGroupData(GROUP_TRASH, TRASH));
            mGroupList.Add(GetDefaultGroupData(GROUP_FINISHED, FINISHED));

            foreach (DataRow row in dt.Rows)
            {
                GroupModel model = new GroupModel();
                // Each row needs the columns _id, Name and Visible. _id is parsed from its text,
                // so an empty or non-numeric value throws FormatException.
                model.Id = Convert.ToInt32(row["_id"].ToString());
                model.Name = row["Name"].ToString();
                // Visible is true only for the exact text "1"; for example "0", "true" or DBNull
                // (which gives empty text) all give false.
                model.Visible = row["Visible"].ToString().Equals("1");
                model.Default = false;

                mGroupList.Add(model);
            }
        }

        /// <summary>
        /// Builds a new BindingList on each call that holds the same GroupModel objects. Edits to
        /// an item show in mGroupList, but adding or removing items does not.
        /// </summary>
        public BindingList<GroupModel> GetVisibleNonDefaultGroups()
        {
            BindingList<GroupModel> lst = new BindingList<GroupModel>();

            foreach (GroupModel model in mGroupList)
            {
                if (!model.Default && model.Visible)
                {
                    lst.Add(model);
                }
            }

            return lst;
        }

        /// <summary>
        /// Appends to whatever vlst already holds, so calling this twice on one ValueList adds
        /// every group again.
        /// </summary>
        public void AddToValueList(ValueList vlst)
        {
            foreach (GroupModel model in mGroupList)
            {
                vlst.ValueListItems.Add(model.Id, model.Name);
            }
        }
        #endregion
    }

    public class GroupModel
    {
        #region properties
        public int Id { get; set; }
        public string Name { get; set; }
        public bool Visible { get; set; }
        public bool Default { get; set; }
        #endregion

        #region constructor and destructor

        /// <summary>
        /// A new group starts visible and not built-in, with id 0 and an empty name.
        /// </summary>
        public GroupModel()
        {
            Id = 0;
            Name = string.Empty;
            Visible = true;
            Default = false;
        }
        #endregion
    }
}

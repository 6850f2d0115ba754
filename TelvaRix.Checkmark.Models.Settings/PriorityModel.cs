/*
 * Provides a fixed list of four priority levels, ids 0 to 3 paired with display names, through a
 * single shared PriorityModels instance that is created lazily. The private constructor fills the
 * list once. GetPriorities hands out a fresh BindingList of the same PriorityModel objects on each
 * call, ready for binding.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace TelvaRix.Checkmark.Models.Settings
{
    public class PriorityModel
    {
        public int Id { get; set; }
        public string Type { get; set; }

        public PriorityModel(int id, string strType)
        {
            Id = id;
            Type = strType;
        }
    }

    public class PriorityModels
    {
        public const int PRIORITY_NONE = 0;
        public const int PRIORITY_LOW = 1;
        public const int PRIORITY_MEDIUM = 2;
        public const int PRIORITY_HIGH = 3;

        /// <summary>
        /// These names are static but not readonly. The shared instance reads them only once, when
        /// GetInstance first creates it, so later changes do not reach it.
        /// </summary>
        public static string NONE = "None";
        public static string LOW = "Low";
        public static string MEDIUM = "Medium";
        public static string HIGH = "High";

        /// <summary>
        /// Public and settable. GetInstance builds a new instance only while this is null, and it
        /// takes no lock.
        /// </summary>
        public static PriorityModels _instance = null;
        List<PriorityModel> mPriorityList;

        public static PriorityModels GetInstance()
        {
            if(_instance == null)
            {
                _instance = new PriorityModels();
            }
            return _instance;
        }

        private PriorityModels()
        {
            mPriorityList = new List<PriorityModel>();
            mPriorityList.Add(new PriorityModel(PRIORITY_NONE, PriorityModels.NONE));
            mPriorityList.Add(new PriorityModel(PRIORITY_LOW, PriorityModels.LOW));
            mPriorityList.Add(new PriorityModel(PRIORITY_MEDIUM, PriorityModels.MEDIUM));
            mPriorityList.Add(new PriorityModel(PRIORITY_HIGH, PriorityModels.HIGH));
        }

        /// <summary>
        /// Items keep their construction order: None, Low, Medium, High.
        /// </summary>
        public BindingList<PriorityModel> GetPriorities()
        {
            BindingList<PriorityModel> lst = new BindingList<PriorityModel>();
            foreach (PriorityModel model in mPriorityList)
            {
                lst.Add(model);
            }

            return lst;
        }
    }
}

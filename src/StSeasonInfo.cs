/*
 * Stores four int values in a lazily built object array. InitializeStruct first fills each slot
 * with the string "int". Setters create the array through getFieldList, while getters read it
 * directly.
 */
using PokeSockets;
using UnityEngine;

public class StSeasonInfo : IRemoteStruct
{
        private object[] fieldList;

        //默认构造*******
        public StSeasonInfo(int seasonCount, int seasonTitle, int seasonScore, int seasonRank)
        {
            this.seasonCount = seasonCount;
            this.seasonTitle = seasonTitle;
            this.seasonScore = seasonScore;
            this.seasonRank = seasonRank;
        }

        public StSeasonInfo()
        {
        }
       //初始化结构
       public void InitializeStruct()
        { 
			// Reinitializing resets all four slots to the placeholder, dropping set values.
			fieldList = new object[4];
			this.fieldList [0] = "int";					//seasonCount			0
			this.fieldList [1] = "int";					//seasonTitle			1
			this.fieldList [2] = "int";					//seasonScore			2
			this.fieldList [3] = "int";					//seasonRank			3
        }
    //获取属性列表对象fieldList
       public object[] getFieldList
        {
            get
            {
                if (fieldList == null)
                {
                    InitializeStruct();
                }
                return fieldList;
            }
        }
	//构建type为IRemoteStruct对象方法
        public IRemoteStruct CreateListValueST(int propIdx)
        {
            // No slot is a list, so every index returns null.
            switch (propIdx)
			{
			}
            return null;
        }

        public int seasonCount
        {
            // Throws InvalidCastException while the slot still holds the "int" placeholder, and
            // NullReferenceException if the array was never created. After the full constructor
            // all four slots read back normally.
            get { return (int)fieldList[0]; }
            set { getFieldList[0] = (int)value; }
        }

        public int seasonTitle
        {
            get { return (int)fieldList[1]; }
            set { getFieldList[1] = (int)value; }
        }

        public int seasonScore
        {
            get { return (int)fieldList[2]; }
            set { getFieldList[2] = (int)value; }
        }

        public int seasonRank
        {
            get { return (int)fieldList[3]; }
            set { getFieldList[3] = (int)value; }
        }





}

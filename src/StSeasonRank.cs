/*
 * Stores one ranking entry as an 11-slot object array. InitializeStruct first fills each slot with
 * a type-name string, and every property reads or writes one fixed slot. Setters build the array
 * through getFieldList on first use, while getters read it directly, so numeric getters need a set
 * value first. CreateListValueST always returns null because no slot holds a list.
 */
using PokeSockets;
using UnityEngine;

public class StSeasonRank : IRemoteStruct
{
        /// <summary>
        /// Null until getFieldList, InitializeStruct or a setter runs. Slot order is fixed by
        /// InitializeStruct.
        /// </summary>
        private object[] fieldList;

        //默认构造*******
        public StSeasonRank(long roleId, int rank, string nickname, int count, int roomType, int state, int diyPicId, string cosDiyPicId, int score, int title, int sex)
        {
            // The first assignment creates the array, and the eleven assignments together replace
            // every placeholder.
            this.roleId = roleId;
            this.rank = rank;
            this.nickname = nickname;
            this.count = count;
            this.roomType = roomType;
            this.state = state;
            this.diyPicId = diyPicId;
            this.cosDiyPicId = cosDiyPicId;
            this.score = score;
            this.title = title;
            this.sex = sex;
        }

        public StSeasonRank()
        {
        }
       //初始化结构
       public void InitializeStruct()
        { 
			// Calling this again resets every slot to its placeholder and drops set values.
			fieldList = new object[11];
			this.fieldList [0] = "long";					//roleId			0
			this.fieldList [1] = "int";					//rank			1
			// String slots hold the string "string" as their placeholder, so their getters return
			// that text before any set.
			this.fieldList [2] = "string";					//nickname			2
			this.fieldList [3] = "int";					//count			3
			this.fieldList [4] = "int";					//roomType			4
			this.fieldList [5] = "int";					//state			5
			this.fieldList [6] = "int";					//diyPicId			6
			// Same string-slot rule as nickname: before a set, this reads back as "string".
			this.fieldList [7] = "string";					//cosDiyPicId			7
			this.fieldList [8] = "int";					//score			8
			this.fieldList [9] = "int";					//title			9
			this.fieldList [10] = "int";					//sex			10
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
            // With no cases, every index, valid or not, gives null.
            switch (propIdx)
			{
			}
            return null;
        }

        public long roleId
        {
            // The slot must hold a boxed long. The placeholder string or a value boxed as int
            // throws InvalidCastException.
            get { return (long)fieldList[0]; }
            set { getFieldList[0] = (long)value; }
        }

        public int rank
        {
            get { return (int)fieldList[1]; }
            set { getFieldList[1] = (int)value; }
        }

        public string nickname
        {
            // Returns "string" before any set, and null if null was assigned.
            get { return (string)fieldList[2]; }
            set { getFieldList[2] = (string)value; }
        }

        public int count
        {
            get { return (int)fieldList[3]; }
            set { getFieldList[3] = (int)value; }
        }

        public int roomType
        {
            get { return (int)fieldList[4]; }
            set { getFieldList[4] = (int)value; }
        }

        public int state
        {
            get { return (int)fieldList[5]; }
            set { getFieldList[5] = (int)value; }
        }

        public int diyPicId
        {
            get { return (int)fieldList[6]; }
            set { getFieldList[6] = (int)value; }
        }

        public string cosDiyPicId
        {
            // Reads back "string" until a real value is stored.
            get { return (string)fieldList[7]; }
            set { getFieldList[7] = (string)value; }
        }

        public int score
        {
            get { return (int)fieldList[8]; }
            set { getFieldList[8] = (int)value; }
        }

        public int title
        {
            get { return (int)fieldList[9]; }
            set { getFieldList[9] = (int)value; }
        }

        public int sex
        {
            // Last slot, index 10, matching the array length of 11.
            get { return (int)fieldList[10]; }
            set { getFieldList[10] = (int)value; }
        }





}

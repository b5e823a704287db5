/*
 * Stores one role record as a 23-slot object array that doubles as a field description.
 * InitializeStruct fills each slot with a type-name string, or with an empty List<StItem> for slot
 * 3, and every property reads or writes one fixed slot. Setters go through getFieldList, which
 * builds the array on first use. Getters read the array directly, so a getter works only after the
 * array exists and its slot holds a value of the matching type. CreateListValueST returns a fresh
 * StItem for the list slot and null for every other index.
 */
using System.Collections.Generic;
using PokeSockets;
using UnityEngine;

public class StRole : IRemoteStruct
{
        /// <summary>
        /// Holds all property values by index. It stays null until getFieldList, InitializeStruct
        /// or a setter first touches it. Each property's index must match the slot order set in
        /// InitializeStruct.
        /// </summary>
        private object[] fieldList;

        //默认构造*******
        public StRole(long roleid, string nickname, int picId, List<StItem> headPicId, int lv, long exp, long coin, int rmb, int battleNum, int state, int ipState, int sex, int diyPicId, string cosDiyPicId, int fristflag, int radio, int pingbiState, int topRank, int maxLength, int killNum, int sumKillNum, int championSum, int deadSum)
        {
            // Each assignment runs a setter, so the first one creates the array through
            // getFieldList. Together the 23 assignments replace every placeholder with a real
            // value.
            this.roleid = roleid;
            this.nickname = nickname;
            this.picId = picId;
            this.headPicId = headPicId;
            this.lv = lv;
            this.exp = exp;
            this.coin = coin;
            this.rmb = rmb;
            this.battleNum = battleNum;
            this.state = state;
            this.ipState = ipState;
            this.sex = sex;
            this.diyPicId = diyPicId;
            this.cosDiyPicId = cosDiyPicId;
            this.fristflag = fristflag;
            this.radio = radio;
            this.pingbiState = pingbiState;
            this.topRank = topRank;
            this.maxLength = maxLength;
            this.killNum = killNum;
            this.sumKillNum = sumKillNum;
            this.championSum = championSum;
            this.deadSum = deadSum;
        }

        public StRole()
        {
        }
       //初始化结构
       public void InitializeStruct()
        { 
			// Replaces any existing array, so calling this again discards every value set so far
			// and restores the placeholders. The type names here must agree with the casts in the
			// matching properties.
			fieldList = new object[23];
			this.fieldList [0] = "long";					//roleid			0
			this.fieldList [1] = "string";					//nickname			1
			this.fieldList [2] = "int";					//picId			2
			// The list slot starts as an empty List<StItem> rather than a type name. So headPicId
			// returns that empty list right after initialization instead of failing a cast.
			this.fieldList [3] = new List<StItem>();					//headPicId			3
			this.fieldList [4] = "int";					//lv			4
			this.fieldList [5] = "long";					//exp			5
			this.fieldList [6] = "long";					//coin			6
			this.fieldList [7] = "int";					//rmb			7
			this.fieldList [8] = "int";					//battleNum			8
			this.fieldList [9] = "int";					//state			9
			this.fieldList [10] = "int";					//ipState			10
			this.fieldList [11] = "int";					//sex			11
			this.fieldList [12] = "int";					//diyPicId			12
			this.fieldList [13] = "string";					//cosDiyPicId			13
			this.fieldList [14] = "int";					//fristflag			14
			this.fieldList [15] = "int";					//radio			15
			this.fieldList [16] = "int";					//pingbiState			16
			this.fieldList [17] = "int";					//topRank			17
			this.fieldList [18] = "int";					//maxLength			18
			this.fieldList [19] = "int";					//killNum			19
			this.fieldList [20] = "int";					//sumKillNum			20
			this.fieldList [21] = "int";					//championSum			21
			this.fieldList [22] = "int";					//deadSum			22
        }
    //获取属性列表对象fieldList
       public object[] getFieldList
        {
            get
            {
                // Only the first access allocates. Later calls return the same array, including
                // any values set since.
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
            // Only index 3, the headPicId slot, has an element type to build. Any other index,
            // including out-of-range ones, falls through to null.
            switch (propIdx)
			{
				case 3 :
					return new StItem();
			}
            return null;
        }

        public long roleid
        {
            // Getters unbox with an exact type. A slot still holding its placeholder string, or a
            // number boxed as another type such as int, throws InvalidCastException. If the array
            // was never created, the getter throws NullReferenceException.
            get { return (long)fieldList[0]; }
            // The cast on value changes nothing. The value is boxed as long, which is the exact
            // type the getter later unboxes.
            set { getFieldList[0] = (long)value; }
        }

        public string nickname
        {
            // Unlike numeric slots, reading this before any set does not throw. The placeholder is
            // itself a string, so the getter returns the text "string".
            get { return (string)fieldList[1]; }
            set { getFieldList[1] = (string)value; }
        }

        public int picId
        {
            get { return (int)fieldList[2]; }
            set { getFieldList[2] = (int)value; }
        }

        public List<StItem> headPicId
        {
            // Returns the stored list itself, so adding to it changes this role's data directly.
            get { return (List<StItem>)fieldList[3]; }
            // Assigning null stores null, and the getter then returns null instead of a list.
            set { getFieldList[3] = (List<StItem>)value; }
        }

        public int lv
        {
            get { return (int)fieldList[4]; }
            set { getFieldList[4] = (int)value; }
        }

        public long exp
        {
            get { return (long)fieldList[5]; }
            set { getFieldList[5] = (long)value; }
        }

        public long coin
        {
            get { return (long)fieldList[6]; }
            set { getFieldList[6] = (long)value; }
        }

        public int rmb
        {
            get { return (int)fieldList[7]; }
            set { getFieldList[7] = (int)value; }
        }

        public int battleNum
        {
            get { return (int)fieldList[8]; }
            set { getFieldList[8] = (int)value; }
        }

        public int state
        {
            get { return (int)fieldList[9]; }
            set { getFieldList[9] = (int)value; }
        }

        public int ipState
        {
            get { return (int)fieldList[10]; }
            set { getFieldList[10] = (int)value; }
        }

        public int sex
        {
            get { return (int)fieldList[11]; }
            set { getFieldList[11] = (int)value; }
        }

        public int diyPicId
        {
            get { return (int)fieldList[12]; }
            set { getFieldList[12] = (int)value; }
        }

        public string cosDiyPicId
        {
            // Like nickname, before a set this returns the placeholder text "string" rather than
            // throwing.
            get { return (string)fieldList[13]; }
            set { getFieldList[13] = (string)value; }
        }

        public int fristflag
        {
            get { return (int)fieldList[14]; }
            set { getFieldList[14] = (int)value; }
        }

        public int radio
        {
            get { return (int)fieldList[15]; }
            set { getFieldList[15] = (int)value; }
        }

        public int pingbiState
        {
            get { return (int)fieldList[16]; }
            set { getFieldList[16] = (int)value; }
        }

        public int topRank
        {
            get { return (int)fieldList[17]; }
            set { getFieldList[17] = (int)value; }
        }

        public int maxLength
        {
            get { return (int)fieldList[18]; }
            set { getFieldList[18] = (int)value; }
        }

        public int killNum
        {
            get { return (int)fieldList[19]; }
            set { getFieldList[19] = (int)value; }
        }

        public int sumKillNum
        {
            get { return (int)fieldList[20]; }
            set { getFieldList[20] = (int)value; }
        }

        public int championSum
        {
            get { return (int)fieldList[21]; }
            set { getFieldList[21] = (int)value; }
        }

        public int deadSum
        {
            get { return (int)fieldList[22]; }
            set { getFieldList[22] = (int)value; }
        }





}

/*
 * Stores one role record of 26 slots in an object array that InitializeStruct first fills with
 * type-name strings. Every property reads or writes one fixed slot. Setters build the array
 * through getFieldList on first use, while getters read it directly and need both the array and a
 * real value in their slot. There is no list slot, so CreateListValueST always returns null.
 */
using PokeSockets;
using UnityEngine;

public class StRoleInfo : IRemoteStruct
{
        /// <summary>
        /// Index per property is fixed by InitializeStruct. The array stays null until
        /// getFieldList, InitializeStruct or a setter first runs.
        /// </summary>
        private object[] fieldList;

        //默认构造*******
        public StRoleInfo(long roleid, string nickname, int picId, int lv, long exp, long coin, int rmb, int battleNum, int state, int ipState, int sex, int diyPicId, string cosDiyPicId, int fristflag, int radio, int pingbiState, int topRank, int maxLength, int killNum, int sumKillNum, int championSum, int deadSum, int Flower, int jifen, int duanwei, int touhuanId)
        {
            // All 26 assignments go through setters: the first one creates the array, and together
            // they overwrite every placeholder.
            this.roleid = roleid;
            this.nickname = nickname;
            this.picId = picId;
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
            this.Flower = Flower;
            this.jifen = jifen;
            this.duanwei = duanwei;
            this.touhuanId = touhuanId;
        }

        public StRoleInfo()
        {
        }
       //初始化结构
       public void InitializeStruct()
        { 
			// Calling this again discards set values and restores the placeholders. Each type name
			// must match the cast used by the property at that index.
			fieldList = new object[26];
			this.fieldList [0] = "long";					//roleid			0
			this.fieldList [1] = "string";					//nickname			1
			this.fieldList [2] = "int";					//picId			2
			// Indices here differ from StRole from this slot on, because StRole keeps a list at 3.
			// lv is 3 here but 4 in StRole, so copying between the two must map by name, not by
			// index.
			this.fieldList [3] = "int";					//lv			3
			this.fieldList [4] = "long";					//exp			4
			this.fieldList [5] = "long";					//coin			5
			this.fieldList [6] = "int";					//rmb			6
			this.fieldList [7] = "int";					//battleNum			7
			this.fieldList [8] = "int";					//state			8
			this.fieldList [9] = "int";					//ipState			9
			this.fieldList [10] = "int";					//sex			10
			this.fieldList [11] = "int";					//diyPicId			11
			this.fieldList [12] = "string";					//cosDiyPicId			12
			this.fieldList [13] = "int";					//fristflag			13
			this.fieldList [14] = "int";					//radio			14
			this.fieldList [15] = "int";					//pingbiState			15
			this.fieldList [16] = "int";					//topRank			16
			this.fieldList [17] = "int";					//maxLength			17
			this.fieldList [18] = "int";					//killNum			18
			this.fieldList [19] = "int";					//sumKillNum			19
			this.fieldList [20] = "int";					//championSum			20
			this.fieldList [21] = "int";					//deadSum			21
			// Slots 22 to 25 have no counterpart in StRole's 23-slot layout.
			this.fieldList [22] = "int";					//Flower			22
			this.fieldList [23] = "int";					//jifen			23
			this.fieldList [24] = "int";					//duanwei			24
			this.fieldList [25] = "int";					//touhuanId			25
        }
    //获取属性列表对象fieldList
       public object[] getFieldList
        {
            get
            {
                // Only the first access allocates. Later calls return the same array with its
                // current values.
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
            // With no cases, every index returns null, since no slot holds a list of structs.
            switch (propIdx)
			{
			}
            return null;
        }

        public long roleid
        {
            // Exact unboxing: the placeholder string or a value boxed as int in this slot throws
            // InvalidCastException. An array that was never created throws NullReferenceException.
            get { return (long)fieldList[0]; }
            // The value is boxed as long, matching the getter's unboxing type.
            set { getFieldList[0] = (long)value; }
        }

        public string nickname
        {
            // Before any set this returns the placeholder text "string" instead of throwing,
            // because the placeholder is itself a string.
            get { return (string)fieldList[1]; }
            set { getFieldList[1] = (string)value; }
        }

        public int picId
        {
            get { return (int)fieldList[2]; }
            set { getFieldList[2] = (int)value; }
        }

        public int lv
        {
            get { return (int)fieldList[3]; }
            set { getFieldList[3] = (int)value; }
        }

        public long exp
        {
            get { return (long)fieldList[4]; }
            set { getFieldList[4] = (long)value; }
        }

        public long coin
        {
            get { return (long)fieldList[5]; }
            set { getFieldList[5] = (long)value; }
        }

        public int rmb
        {
            get { return (int)fieldList[6]; }
            set { getFieldList[6] = (int)value; }
        }

        public int battleNum
        {
            get { return (int)fieldList[7]; }
            set { getFieldList[7] = (int)value; }
        }

        public int state
        {
            get { return (int)fieldList[8]; }
            set { getFieldList[8] = (int)value; }
        }

        public int ipState
        {
            get { return (int)fieldList[9]; }
            set { getFieldList[9] = (int)value; }
        }

        public int sex
        {
            get { return (int)fieldList[10]; }
            set { getFieldList[10] = (int)value; }
        }

        public int diyPicId
        {
            get { return (int)fieldList[11]; }
            set { getFieldList[11] = (int)value; }
        }

        public string cosDiyPicId
        {
            // Like nickname, this yields "string" until a real value is set.
            get { return (string)fieldList[12]; }
            set { getFieldList[12] = (string)value; }
        }

        public int fristflag
        {
            get { return (int)fieldList[13]; }
            set { getFieldList[13] = (int)value; }
        }

        public int radio
        {
            get { return (int)fieldList[14]; }
            set { getFieldList[14] = (int)value; }
        }

        public int pingbiState
        {
            get { return (int)fieldList[15]; }
            set { getFieldList[15] = (int)value; }
        }

        public int topRank
        {
            get { return (int)fieldList[16]; }
            set { getFieldList[16] = (int)value; }
        }

        public int maxLength
        {
            get { return (int)fieldList[17]; }
            set { getFieldList[17] = (int)value; }
        }

        public int killNum
        {
            get { return (int)fieldList[18]; }
            set { getFieldList[18] = (int)value; }
        }

        public int sumKillNum
        {
            get { return (int)fieldList[19]; }
            set { getFieldList[19] = (int)value; }
        }

        public int championSum
        {
            get { return (int)fieldList[20]; }
            set { getFieldList[20] = (int)value; }
        }

        public int deadSum
        {
            get { return (int)fieldList[21]; }
            set { getFieldList[21] = (int)value; }
        }

        public int Flower
        {
            // Note the capital F. The property name must be used exactly as written.
            get { return (int)fieldList[22]; }
            set { getFieldList[22] = (int)value; }
        }

        public int jifen
        {
            get { return (int)fieldList[23]; }
            set { getFieldList[23] = (int)value; }
        }

        public int duanwei
        {
            get { return (int)fieldList[24]; }
            set { getFieldList[24] = (int)value; }
        }

        public int touhuanId
        {
            // Last slot, index 25, which matches the array length of 26 set in InitializeStruct.
            get { return (int)fieldList[25]; }
            set { getFieldList[25] = (int)value; }
        }





}

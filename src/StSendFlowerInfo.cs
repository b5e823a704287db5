/*
 * Stores seven values in an object array that InitializeStruct first fills with type-name strings.
 * Each property maps to one fixed slot. Setters build the array on first use through getFieldList,
 * while getters read it directly. The slot layout is identical to StSendFlowerRank, so their
 * arrays line up index for index.
 */
using PokeSockets;
using UnityEngine;

public class StSendFlowerInfo : IRemoteStruct
{
        /// <summary>
        /// Null until getFieldList, InitializeStruct or a setter runs.
        /// </summary>
        private object[] fieldList;

        //默认构造*******
        public StSendFlowerInfo(long roleId, string nickname, int diyPicId, string cosDiyPicId, int count, int lv, int sex)
        {
            // Each assignment runs a setter: the first creates the array, and all seven replace
            // the placeholders.
            this.roleId = roleId;
            this.nickname = nickname;
            this.diyPicId = diyPicId;
            this.cosDiyPicId = cosDiyPicId;
            this.count = count;
            this.lv = lv;
            this.sex = sex;
        }

        public StSendFlowerInfo()
        {
        }
       //初始化结构
       public void InitializeStruct()
        { 
			// Reinitializing restores placeholders in all seven slots and drops set values.
			fieldList = new object[7];
			this.fieldList [0] = "long";					//roleId			0
			this.fieldList [1] = "string";					//nickname			1
			this.fieldList [2] = "int";					//diyPicId			2
			this.fieldList [3] = "string";					//cosDiyPicId			3
			this.fieldList [4] = "int";					//count			4
			this.fieldList [5] = "int";					//lv			5
			this.fieldList [6] = "int";					//sex			6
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
            // Every index gives null, since no slot holds a list.
            switch (propIdx)
			{
			}
            return null;
        }

        public long roleId
        {
            // Exact unboxing: the "long" placeholder or a value boxed as int throws
            // InvalidCastException, and a missing array throws NullReferenceException.
            get { return (long)fieldList[0]; }
            set { getFieldList[0] = (long)value; }
        }

        public string nickname
        {
            // The placeholder is a string, so this returns "string" before a set instead of
            // throwing.
            get { return (string)fieldList[1]; }
            set { getFieldList[1] = (string)value; }
        }

        public int diyPicId
        {
            get { return (int)fieldList[2]; }
            set { getFieldList[2] = (int)value; }
        }

        public string cosDiyPicId
        {
            get { return (string)fieldList[3]; }
            set { getFieldList[3] = (string)value; }
        }

        public int count
        {
            // Numeric slots such as this one throw until a real int has been set.
            get { return (int)fieldList[4]; }
            set { getFieldList[4] = (int)value; }
        }

        public int lv
        {
            get { return (int)fieldList[5]; }
            set { getFieldList[5] = (int)value; }
        }

        public int sex
        {
            get { return (int)fieldList[6]; }
            set { getFieldList[6] = (int)value; }
        }





}

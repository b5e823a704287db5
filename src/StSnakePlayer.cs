/*
 * Stores one player's long id, three strings and an int in a five-slot object array.
 * InitializeStruct first fills each slot with a type-name string. Setters build the array on first
 * use through getFieldList, while getters read it directly. The string getters return the
 * placeholder text "string" before a set, whereas the numeric getters throw. CreateListValueST
 * always returns null.
 */
using PokeSockets;
using UnityEngine;

public class StSnakePlayer : IRemoteStruct
{
        /// <summary>
        /// Null until getFieldList, InitializeStruct or a setter runs.
        /// </summary>
        private object[] fieldList;

        //默认构造*******
        public StSnakePlayer(long roleId, string nickname, string country, string addr, int picId)
        {
            // The five assignments create the array and overwrite every placeholder.
            this.roleId = roleId;
            this.nickname = nickname;
            this.country = country;
            this.addr = addr;
            this.picId = picId;
        }

        public StSnakePlayer()
        {
        }
       //初始化结构
       public void InitializeStruct()
        { 
			// Reinitializing drops all set values and restores the placeholders.
			fieldList = new object[5];
			this.fieldList [0] = "long";					//roleId			0
			this.fieldList [1] = "string";					//nickname			1
			this.fieldList [2] = "string";					//country			2
			this.fieldList [3] = "string";					//addr			3
			this.fieldList [4] = "int";					//picId			4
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
            // No list slots, so every index returns null.
            switch (propIdx)
			{
			}
            return null;
        }

        public long roleId
        {
            // The slot must hold a boxed long. The "long" placeholder or a boxed int throws
            // InvalidCastException.
            get { return (long)fieldList[0]; }
            set { getFieldList[0] = (long)value; }
        }

        public string nickname
        {
            // Because the placeholder is a string, this returns "string" before any set. country
            // and addr behave the same way.
            get { return (string)fieldList[1]; }
            set { getFieldList[1] = (string)value; }
        }

        public string country
        {
            get { return (string)fieldList[2]; }
            set { getFieldList[2] = (string)value; }
        }

        public string addr
        {
            get { return (string)fieldList[3]; }
            set { getFieldList[3] = (string)value; }
        }

        public int picId
        {
            // Throws while the slot still holds the string "int".
            get { return (int)fieldList[4]; }
            set { getFieldList[4] = (int)value; }
        }





}

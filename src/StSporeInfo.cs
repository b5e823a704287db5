/*
 * Stores an int and a string in a two-slot object array that InitializeStruct first fills with
 * type-name strings. Setters create it through getFieldList, while getters read it directly.
 */
using PokeSockets;
using UnityEngine;

public class StSporeInfo : IRemoteStruct
{
        private object[] fieldList;

        //默认构造*******
        public StSporeInfo(int id, string time)
        {
            // Both assignments run setters, creating the array and replacing the placeholders.
            this.id = id;
            this.time = time;
        }

        public StSporeInfo()
        {
        }
       //初始化结构
       public void InitializeStruct()
        { 
			// Reinitializing restores both placeholders.
			fieldList = new object[2];
			this.fieldList [0] = "int";					//id			0
			this.fieldList [1] = "string";					//time			1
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

        public int id
        {
            // Throws InvalidCastException while the slot still holds "int".
            get { return (int)fieldList[0]; }
            set { getFieldList[0] = (int)value; }
        }

        public string time
        {
            // Returns "string" before a set, since the placeholder is itself a string.
            get { return (string)fieldList[1]; }
            set { getFieldList[1] = (string)value; }
        }





}

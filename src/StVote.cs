/*
 * Stores one record of a long, two strings and two ints in a five-slot object array.
 * InitializeStruct first fills each slot with a type-name string. Setters build the array on first
 * use through getFieldList, while getters read it directly, so numeric getters need a set value.
 * String getters return the placeholder text until then.
 */
using PokeSockets;
using UnityEngine;

public class StVote : IRemoteStruct
{
        /// <summary>
        /// Null until getFieldList, InitializeStruct or a setter runs.
        /// </summary>
        private object[] fieldList;

        //默认构造*******
        public StVote(long id, string title, int state, string voteContent, int closeState)
        {
            // The five assignments create the array and replace every placeholder.
            this.id = id;
            this.title = title;
            this.state = state;
            this.voteContent = voteContent;
            this.closeState = closeState;
        }

        public StVote()
        {
        }
       //初始化结构
       public void InitializeStruct()
        { 
			// Calling this again resets all five slots and drops set values.
			fieldList = new object[5];
			this.fieldList [0] = "long";					//id			0
			this.fieldList [1] = "string";					//title			1
			this.fieldList [2] = "int";					//state			2
			this.fieldList [3] = "string";					//voteContent			3
			this.fieldList [4] = "int";					//closeState			4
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

        public long id
        {
            // Needs a boxed long. The "long" placeholder or a boxed int throws
            // InvalidCastException.
            get { return (long)fieldList[0]; }
            set { getFieldList[0] = (long)value; }
        }

        public string title
        {
            // Returns "string" before any set. voteContent behaves the same way.
            get { return (string)fieldList[1]; }
            set { getFieldList[1] = (string)value; }
        }

        public int state
        {
            get { return (int)fieldList[2]; }
            set { getFieldList[2] = (int)value; }
        }

        public string voteContent
        {
            get { return (string)fieldList[3]; }
            set { getFieldList[3] = (string)value; }
        }

        public int closeState
        {
            // Throws until an int is set, because the slot starts as the string "int".
            get { return (int)fieldList[4]; }
            set { getFieldList[4] = (int)value; }
        }





}

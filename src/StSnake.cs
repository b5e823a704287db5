/*
 * Stores one snake as a four-slot object array: a long, a short, a list of StSnakeNode and another
 * short. InitializeStruct fills the scalar slots with type-name strings and slot 2 with an empty
 * node list. CreateListValueST returns a new StSnakeNode for that slot. Setters build the array
 * through getFieldList on first use, while getters read it directly.
 */
using System.Collections.Generic;
using PokeSockets;
using UnityEngine;

public class StSnake : IRemoteStruct
{
        /// <summary>
        /// Null until getFieldList, InitializeStruct or a setter runs.
        /// </summary>
        private object[] fieldList;

        //默认构造*******
        public StSnake(long roleId, short snakeId, List<StSnakeNode> nodeList, short r)
        {
            // The first assignment creates the array. The list passed in is stored as given, not
            // copied into the initial empty list.
            this.roleId = roleId;
            this.snakeId = snakeId;
            this.nodeList = nodeList;
            this.r = r;
        }

        public StSnake()
        {
        }
       //初始化结构
       public void InitializeStruct()
        { 
			// Reinitializing replaces the node list with a new empty one and resets the other
			// slots to placeholders.
			fieldList = new object[4];
			this.fieldList [0] = "long";					//roleId			0
			this.fieldList [1] = "short";					//snakeId			1
			// A real empty list rather than a type name, so nodeList reads as empty right after
			// initialization.
			this.fieldList [2] = new List<StSnakeNode>();					//nodeList			2
			this.fieldList [3] = "short";					//r			3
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
            switch (propIdx)
			{
				// Index 2 is the nodeList slot, and the returned node is its element type. Other
				// indices return null.
				case 2 :
					return new StSnakeNode();
			}
            return null;
        }

        public long roleId
        {
            get { return (long)fieldList[0]; }
            set { getFieldList[0] = (long)value; }
        }

        public short snakeId
        {
            // Needs a boxed short. The "short" placeholder or a value boxed as int throws
            // InvalidCastException.
            get { return (short)fieldList[1]; }
            set { getFieldList[1] = (short)value; }
        }

        public List<StSnakeNode> nodeList
        {
            // Returns the stored list itself, so changes to it affect this snake directly.
            get { return (List<StSnakeNode>)fieldList[2]; }
            set { getFieldList[2] = (List<StSnakeNode>)value; }
        }

        public short r
        {
            // Slot 3, also a short, with the same exact-unboxing rule.
            get { return (short)fieldList[3]; }
            set { getFieldList[3] = (short)value; }
        }





}

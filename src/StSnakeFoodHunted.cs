/*
 * Stores a short and a list of shorts in a two-slot object array. InitializeStruct marks the list
 * slot with the string "Array.short" rather than an empty list. Setters build the array on first
 * use through getFieldList, while getters read it directly.
 */
using System;
using System.Collections.Generic;
using PokeSockets;
using UnityEngine;

public class StSnakeFoodHunted : IRemoteStruct
{
        private object[] fieldList;

        //默认构造*******
        public StSnakeFoodHunted(short snakeId, List<short> foodIdList)
        {
            // The list passed in is stored as given, and the first assignment creates the array.
            this.snakeId = snakeId;
            this.foodIdList = foodIdList;
        }

        public StSnakeFoodHunted()
        {
        }
       //初始化结构
       public void InitializeStruct()
        { 
			fieldList = new object[2];
			this.fieldList [0] = "short";					//snakeId			0
			// Unlike the struct lists in StSnake and StRole, this slot starts as a string.
			// foodIdList therefore cannot be read until a list has been set.
			this.fieldList [1] = "Array.short";					//foodIdList			1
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
            // No case for index 1, because its elements are shorts, not structs, so every index
            // returns null.
            switch (propIdx)
			{
			}
            return null;
        }

        public short snakeId
        {
            get { return (short)fieldList[0]; }
            set { getFieldList[0] = (short)value; }
        }

        public List<short> foodIdList
        {
            // While the slot still holds "Array.short", this cast throws InvalidCastException.
            get { return (List<short>)fieldList[1]; }
            set { getFieldList[1] = (List<short>)value; }
        }





}

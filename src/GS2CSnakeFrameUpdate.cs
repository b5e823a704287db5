/*
 * Gathers eleven slots in one lazily built object array: six lists of structs (StSnake,
 * StSnakeNode, StSnakeNodeRemove, StSnakeMove, StSnakeFood, StSnakeFoodHunted), four primitive
 * lists and one int. Struct lists start as empty lists, and the rest start as type names such as
 * "Array.short" or "int". CreateListValueST supplies a new element for each struct list by index,
 * and the properties read and write the slots in declaration order.
 */
using System;
using System.Collections.Generic;
public class GS2CSnakeFrameUpdate:IRemoteStruct
{
    private object[] fieldList;
    /// <summary>
    /// The first assignment builds the array via getFieldList, and each one then overwrites its own
    /// slot, so after this constructor no slot keeps its initial contents.
    /// </summary>
    public	GS2CSnakeFrameUpdate(List<StSnake> newSnakes,List<StSnakeNode> newSnakeNodes,List<short> snakeDie,List<StSnakeNodeRemove> snakeNodeDie,List<StSnakeMove> snakeMoves,List<StSnakeFood> newFoodList,List<StSnakeFoodHunted> foodHunted,List<short> clearScreenList,List<long> rankList,int snakeLen,List<int> rankLenList){
        this.newSnakes = newSnakes;
        this.newSnakeNodes = newSnakeNodes;
        this.snakeDie = snakeDie;
        this.snakeNodeDie = snakeNodeDie;
        this.snakeMoves = snakeMoves;
        this.newFoodList = newFoodList;
        this.foodHunted = foodHunted;
        this.clearScreenList = clearScreenList;
        this.rankList = rankList;
        this.snakeLen = snakeLen;
        this.rankLenList = rankLenList;
    }
    public	GS2CSnakeFrameUpdate(){
    }

    public void InitializeStruct(){
// Slots 2, 7, 8 and 10 hold type-name strings, not lists, so their getters throw until lists are
// assigned; slots 0, 1 and 3 to 6 can be read right away as empty lists.
fieldList = new object[11];
        fieldList[0] = new List<StSnake>();
        fieldList[1] = new List<StSnakeNode>();
        fieldList[2] = "Array.short";
        fieldList[3] = new List<StSnakeNodeRemove>();
        fieldList[4] = new List<StSnakeMove>();
        fieldList[5] = new List<StSnakeFood>();
        fieldList[6] = new List<StSnakeFoodHunted>();
        fieldList[7] = "Array.short";
        fieldList[8] = "Array.long";
        fieldList[9] = "int";
        fieldList[10] = "Array.int";
    }
    public object[] getFieldList{
        get{
            if (fieldList == null){
                InitializeStruct();
            }
          
            return fieldList;}
    }
    /// <summary>
    /// Indices 2, 7, 8 and 10 fall through to null because their elements are shorts, longs or
    /// ints, and index 9 is a plain int. For example, CreateListValueST(3) returns a new
    /// StSnakeNodeRemove, matching the List&lt;StSnakeNodeRemove&gt; in slot 3.
    /// </summary>
    public IRemoteStruct CreateListValueST(int propIdx){
        switch (propIdx){case 0: return new StSnake() ;
        case 1: return new StSnakeNode() ;
        case 3: return new StSnakeNodeRemove() ;
        case 4: return new StSnakeMove() ;
        case 5: return new StSnakeFood() ;
        case 6: return new StSnakeFoodHunted() ;
        }
        return null;
    }

        ///<summary>
        ///新入蛇
        ///</summary>
    public List<StSnake> newSnakes{
        get{
            return (List<StSnake>)fieldList[0];
        }
        set{
            getFieldList[0] = value;
        }
    }
        ///<summary>
        ///新出格子或取值为负共同体ID，空时忽略
        ///</summary>
    public List<StSnakeNode> newSnakeNodes{
        get{
            return (List<StSnakeNode>)fieldList[1];
        }
        set{
            getFieldList[1] = value;
        }
    }
        ///<summary>
        ///死亡的蛇
        ///</summary>
    public List<short> snakeDie{
        get{
            return (List<short>)fieldList[2];
        }
        set{
            getFieldList[2] = value;
        }
    }
        ///<summary>
        ///死亡的格子
        ///</summary>
    public List<StSnakeNodeRemove> snakeNodeDie{
        get{
            return (List<StSnakeNodeRemove>)fieldList[3];
        }
        set{
            getFieldList[3] = value;
        }
    }
        ///<summary>
        ///蛇移动信息
        ///</summary>
    public List<StSnakeMove> snakeMoves{
        get{
            return (List<StSnakeMove>)fieldList[4];
        }
        set{
            getFieldList[4] = value;
        }
    }
        ///<summary>
        ///新入饵料
        ///</summary>
    public List<StSnakeFood> newFoodList{
        get{
            return (List<StSnakeFood>)fieldList[5];
        }
        set{
            getFieldList[5] = value;
        }
    }
        ///<summary>
        ///吃掉的饵料
        ///</summary>
    public List<StSnakeFoodHunted> foodHunted{
        get{
            return (List<StSnakeFoodHunted>)fieldList[6];
        }
        set{
            getFieldList[6] = value;
        }
    }
    public List<short> clearScreenList{
        get{
            // Slot 7 is a List<short>, like snakeDie in slot 2; the seeded "Array.short" text
            // fails this cast.
            return (List<short>)fieldList[7];
        }
        set{
            getFieldList[7] = value;
        }
    }
    public List<long> rankList{
        get{
            return (List<long>)fieldList[8];
        }
        set{
            getFieldList[8] = value;
        }
    }
    public int snakeLen{
        get{
            // This is the only scalar among the eleven slots; it unboxes an int, so reading it
            // before a value is stored throws on the seeded "int" text.
            return (int)fieldList[9];
        }
        set{
            getFieldList[9] = value;
        }
    }
    public List<int> rankLenList{
        get{
            return (List<int>)fieldList[10];
        }
        set{
            getFieldList[10] = value;
        }
    }
    
}

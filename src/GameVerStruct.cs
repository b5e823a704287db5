/*
 * Holds a four-part dotted version number. It parses the number from text, formats it back and
 * compares two versions part by part, from the first part to the last.
 */
using System;
using UnityEngine;

public class GameVerStruct{
    
    public int verpos1;
    public int verpos2;
    public int verpos3;
    public int verpos4;
    
    public GameVerStruct(int v1,int v2,int v3,int v4){
        verpos1 = v1;
        verpos2 = v2;
        verpos3 = v3;
        verpos4 = v4;
    }
    
    public GameVerStruct(string ver){
        // The text needs at least four dot-separated integer parts. With fewer, indexing throws
        // IndexOutOfRangeException; a non-numeric part makes int.Parse throw FormatException;
        // extra parts are ignored.
        string[] verlist = ver.Split('.');
        verpos1 = int.Parse(verlist[0]);
        verpos2 = int.Parse(verlist[1]);
        verpos3 = int.Parse(verlist[2]);
        verpos4 = int.Parse(verlist[3]);
    }
    
    public int ToMarkInt(){
        return (verpos4 + verpos3 * 100 + verpos2 * 1000 + verpos1 * 10000);
    }
    
    public override string ToString(){
        return verpos1 + "." + verpos2 + "." + verpos3 + "." + verpos4;
    }
    
    //判断版本大小，大返回1，相等返回：0，小返回-1
    public int isBiggerThan(GameVerStruct ver){
        if(verpos1 > ver.verpos1)
            return (1);
        if(verpos1 < ver.verpos1)
            return -1;
        if(verpos2 > ver.verpos2)
            return 1;
        if(verpos2 < ver.verpos2)
            return -1;
        if(verpos3 > ver.verpos3)
            return 1;
        if(verpos3 < ver.verpos3)
            return -1;
        if(verpos4 > ver.verpos4)
            return 1;
        if(verpos4 < ver.verpos4)
            return -1;
        return 0;
    }
}

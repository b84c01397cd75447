/*
 * Holds one Facebook friend's user id, name and level, all set by the constructor.
 */
using UnityEngine;

public class Friends  {

    public string userid="";
    public string username="" ;
    public int level=0 ;

    public Friends (string uid,string uname, int lvl)
    {
        userid = uid;
        username = uname;
        level = lvl;
    }
}

/*
 * Holds one incoming app request: sender id and name, its action type, and the request id stored
 * in Objectid.
 */
using UnityEngine;

public class Life  {

    public string userid="";
    public string username="";
    public string actionType = "";
    public string Objectid="";

    public Life (string uid,string uname,string type,string Oid)
    {
        userid = uid;
        username = uname;
        actionType = type;
        Objectid = Oid;
    }
}

/*
 * Void delegate types for callbacks that take an int, a string, a bool, nothing, a Rectangle, or a
 * string and an int.
 */
using System.Drawing;


namespace IxtaLin
{
    public delegate void DelVoidI32(int I32);
    public delegate void DelVoidStr(string str);
    public delegate void DelVoidBool(bool b);
    public delegate void DelVoidVoid();
    public delegate void DelVoidRect(Rectangle r);
    public delegate void DelVoidStrI32(string str, int I32);
}

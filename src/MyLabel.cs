/*
 * Label subclass that adds a public integer Index field.
 */
using System;
using System.Windows.Forms;

namespace EditLorlarix
{
    public class MyLabel:Label
    {
        public int Index; 
    }
}

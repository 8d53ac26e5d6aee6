/*
 * Runs a message loop showing a new fMain form, returning once that form closes.
 */
using System;
using System.Windows.Forms;

namespace SC82WP
{
    static class Program
    {
        [MTAThread]
        static void Main()
        {
            Application.Run(new fMain());
        }
    }
}

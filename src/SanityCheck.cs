/*
 * Reports failed checks by message box and console output, without throwing.
 */
using System;
using System.Windows.Forms;

public static class SanityCheck
{
    public static void AssertFailed()
    {
        MessageBox.Show("Assert failed");
        Console.WriteLine("break;");
    }
}

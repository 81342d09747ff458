/*
 * Keeps only the ASCII digits of a string, in their original order, and drops every other
 * character.
 */
using System;
using System.Linq;

namespace LORMERIA
{
    class cv_proc
    {
        public static string cnv_nip(string np)
        {
            string npi = "0123456789";
            string ret = "";
            for (int ii=0; ii<np.Length;ii++) {
                string ns1=np.Substring(ii,1);
                // Example: "12-34 a5" yields "12345", and empty input yields an empty string.
                if (npi.Contains(ns1))
                {
                    ret += ns1;
                }
            }
            return ret;
        }
    }
    
}

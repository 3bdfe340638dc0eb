/*
 * Holds one award entry: its text lines, plus the year and month it was won.
 */
using System.Collections.Generic;

public class AwardRecord
{
    public class Record
    {
        public List<string> texts = new List<string>();
        public int year;
        public int month;
    }
}

/*
 * Reads three CSV price files, the first two with FromCsv and the third with FromCsv15. It keeps
 * only rows whose symbol is on a fixed watch list, then prints, for each symbol found in all three
 * lists, whether the first two lists' highs, lows and close fall inside the third list's
 * low-to-high range. The parsers return null for any row to drop, and Main removes those nulls
 * before handing the lists to ProcessData. The static watchList is the only shared state, and it
 * must be filled by Stocks before any parsing, because both parsers reject every symbol not on it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace Two
{
    class Program
    {

        static void Main(string[] args)
        {
         

            // Stocks is an instance method but writes only the static watchList, so this instance
            // is not used again. The call must come before the file reads; otherwise every row
            // would parse to null and nothing would print.
            DailyValues objDailyValues = new DailyValues();
            objDailyValues.Stocks();

            // Skip(1) drops the header row. A missing file makes ReadAllLines throw, and nothing
            // here catches it.
            List<DailyValues> TwoDaysData = File.ReadAllLines("C:\\TwoDays\\BhavaCopy\\cm07MAR2019bhav.csv").Skip(1).Select(v => DailyValues.FromCsv(v)).ToList();
            // Rejected rows come back as null, so each list is purged before use; ProcessData
            // reads Symbol on every item and would throw on a null.
            TwoDaysData.RemoveAll(item => item == null);
            List<DailyValues> YesterdayData = File.ReadAllLines("C:\\TwoDays\\BhavaCopy\\cm08MAR2019bhav.csv").Skip(1).Select(v => DailyValues.FromCsv(v)).ToList();
            YesterdayData.RemoveAll(item => item == null);
            // The third file has the shorter column layout that FromCsv15 reads, with no series
            // column and no close.
            List<DailyValues> TodayData15 = File.ReadAllLines("C:\\TwoDays\\BhavaCopy\\15Min\\11-03-2019.csv").Skip(1).Select(v => DailyValues.FromCsv15(v)).ToList();
            TodayData15.RemoveAll(item => item == null);
            DailyValues.ProcessData(TwoDaysData, YesterdayData, TodayData15);
        }
        static DailyValues OnePercent(List<DailyValues> values)
        {
            return null;
        }

        private class DailyValues
        {
            /// <summary>
            /// Static, so it is shared by every DailyValues and by the static parsers; Stocks
            /// appends to it rather than replacing it.
            /// </summary>
            public static List<string> watchList = new List<string>();
            /// <summary>
            /// Joins the three lists by symbol with nested loops, so a symbol prints only when it
            /// appears in all three. A symbol repeated in any list prints once per combination; for
            /// example, two matching rows in Today give two output lines. Output order follows the
            /// order of TwoDays.
            /// </summary>
            public static List<string> ProcessData(List<DailyValues> TwoDays, List<DailyValues> Yesterday, List<DailyValues> Today)
            {
                List<string> lsString = new List<string>();
                List<DailyValues> lsDailyValues = new List<DailyValues>();
                
                Console.WriteLine("TwoDaysHigh TwoDaysLow YesterdayHigh YesterdayLow YesterdayClose Symbol");
                foreach (DailyValues itemtwo in TwoDays)
                {
                    foreach (DailyValues itemYesterday in Yesterday)
                    {

                        // String equality here is ordinal and case-sensitive, so symbols must
                        // match exactly after the quote stripping done at parse time.
                        if (itemtwo.Symbol == itemYesterday.Symbol)
                        {
                            
                            foreach (DailyValues itemtoday in Today)
                            {
                                
                                
                                if (itemtwo.Symbol == itemtoday.Symbol)
                                {
                                    var TwoHigh = itemtwo.High;
                                    var TwoLow = itemtwo.Low;
                                    var YestHigh = itemYesterday.High;
                                    var YestLow = itemYesterday.Low;
                                    var YestClose = itemYesterday.Close;
                                    var TodayHigh = itemtoday.High;
                                    var TodayLow = itemtoday.Low;

                                    bool boolTwoHigh = false;
                                    // Each check is inclusive at both ends of today's range. With
                                    // TodayLow 100 and TodayHigh 110, a TwoHigh of 110 gives true
                                    // and 110.05 gives false; the same test repeats for the four
                                    // values below.
                                    if (TwoHigh >= TodayLow && TwoHigh <= TodayHigh)
                                    {

                                        boolTwoHigh = true;
                                    }
                                    bool boolTwoLow = false;
                                    if (TwoLow >= TodayLow && TwoLow <= TodayHigh)
                                    {

                                        boolTwoLow = true;
                                    }
                                    bool boolYestHigh = false;
                                    if (YestHigh >= TodayLow && YestHigh <= TodayHigh)
                                    {

                                        boolYestHigh = true;
                                    }
                                    bool boolYestLow = false;
                                    if (YestLow >= TodayLow && YestLow <= TodayHigh)
                                    {

                                        boolYestLow = true;
                                    }
                                    bool boolYestClose = false;
                                    if (YestClose >= TodayLow && YestClose <= TodayHigh)
                                    {

                                        boolYestClose = true;
                                    }

                                    // A bool concatenates as True or False, and the five flags
                                    // follow the column order of the header printed before the
                                    // loops.
                                    Console.WriteLine(boolTwoHigh + " " + boolTwoLow + " " +boolYestHigh+" "+boolYestLow+" "+boolYestClose+" " + itemtoday.Symbol);
                                   

                                }

                            }

                        }

                    }
                }

                // Blocks until a line is read from standard input, so neither ProcessData nor Main
                // finishes until then.
                Console.ReadLine();
                return lsString;
            }
            public static string removeescape(string value)
            {
                // Strips every double-quote character wherever it sits in the field. For example,
                // "SBIN" in quotes becomes SBIN, and a quote in the middle is removed too.
                return value.Replace("\"", "");
            }
            /// <summary>
            /// Symbol, High, Low and Close are the values ProcessData compares. A row built by
            /// FromCsv15 leaves Close at its default 0, which ProcessData never reads for that
            /// list.
            /// </summary>
            private string Symbol;
            private decimal Open;


            private decimal High;
            private decimal Low;
            private decimal LastTradedPrice;
            private decimal Per;
            private decimal Close;
            private decimal TwoHigh;
            private decimal TwoLow;
            private decimal YestHigh;
            private decimal YestLow;
            private decimal YestClose;
            private bool boolTwoHigh;
            private bool boolTwoLow;
            private bool boolYestHigh;
            private bool boolYestLow;
            private bool boolYestClose;
            /// <summary>
            /// Each call appends the full list again, so a second call would duplicate every entry.
            /// Matching would still work, because FirstOrDefault stops at the first equal string.
            /// </summary>
            public void Stocks()
            {
                watchList.Add("ADANIPOWER");
                watchList.Add("ALBK");
                watchList.Add("SAIL");
                watchList.Add("NATIONALUM");
                watchList.Add("NBCC");
                watchList.Add("JISLJALEQS");
                watchList.Add("BHEL");
                watchList.Add("TATAPOWER");
                watchList.Add("MRPL");
                watchList.Add("UNIONBANK");
                watchList.Add("PCJEWELLER");
                watchList.Add("PNB");
                watchList.Add("FEDERALBNK");
                watchList.Add("BEL");
                watchList.Add("ARVIND");
                watchList.Add("BANKINDIA");
                watchList.Add("ASHOKLEY");
                watchList.Add("TATAMTRDVR");
                watchList.Add("INDIACEM");
                watchList.Add("ORIENTBANK");
                watchList.Add("NCC");
                watchList.Add("GSFC");
                watchList.Add("NMDC");
                watchList.Add("BSOFT");
                watchList.Add("PFC");
                watchList.Add("ENGINERSIN");
                watchList.Add("BANKBARODA");
                watchList.Add("MANAPPURAM");
                watchList.Add("KTKBANK");
                watchList.Add("EQUITAS");
                watchList.Add("RELINFRA");
                watchList.Add("ADANIENT");
                watchList.Add("L&TFH");
                watchList.Add("DHFL");
                watchList.Add("RECLTD");
                watchList.Add("IRB");
                watchList.Add("NTPC");
                watchList.Add("IOC");
                watchList.Add("ONGC");
                watchList.Add("CASTROLIND");
                watchList.Add("JINDALSTEL");
                watchList.Add("MOTHERSUMI");
                watchList.Add("VEDL");
                watchList.Add("DLF");
                watchList.Add("OIL");
                watchList.Add("RELCAPITAL");
                watchList.Add("TATAMOTORS");
                watchList.Add("POWERGRID");
                watchList.Add("TATAGLOBAL");
                watchList.Add("DCBBANK");
                watchList.Add("HINDALCO");
                watchList.Add("APOLLOTYRE");
                watchList.Add("VGUARD");
                watchList.Add("AMBUJACEM");
                watchList.Add("EXIDEIND");
                watchList.Add("PETRONET");
                watchList.Add("YESBANK");
                watchList.Add("COALINDIA");
                watchList.Add("JETAIRWAYS");
                watchList.Add("HINDPETRO");
                watchList.Add("TORNTPOWER");
                watchList.Add("INDIANB");
                watchList.Add("CANBK");
                watchList.Add("CHENNPETRO");
                watchList.Add("WIPRO");
                watchList.Add("HINDZINC");
                watchList.Add("SBIN");
                watchList.Add("CANFINHOME");
                watchList.Add("JSWSTEEL");
                watchList.Add("IGL");
                watchList.Add("ITC");
                watchList.Add("BERGEPAINT");
                watchList.Add("INFRATEL");
                watchList.Add("BHARTIARTL");
                watchList.Add("UJJIVAN");
                watchList.Add("ICICIPRULI");
                watchList.Add("CADILAHC");
                watchList.Add("MARICO");
                watchList.Add("ADANIPORTS");
                watchList.Add("GAIL");
                watchList.Add("HEXAWARE");
                watchList.Add("ICICIBANK");
                watchList.Add("BPCL");
                watchList.Add("MFSL");
                watchList.Add("KSCL");
                watchList.Add("WOCKPHARMA");
                watchList.Add("DABUR");
                watchList.Add("M&MFIN");
                watchList.Add("STAR");
                watchList.Add("SUNPHARMA");
                watchList.Add("REPCOHOME");
                watchList.Add("ZEEL");
                watchList.Add("TVSMOTOR");
                watchList.Add("CONCOR");
                watchList.Add("LICHSGFIN");
                watchList.Add("GODREJIND");
            }
            /// <summary>
            /// Reads a row laid out as symbol, series, open, high, low, close, with quotes stripped
            /// from each field. It returns null unless the symbol is on watchList and the series is
            /// exactly EQ. Columns after the sixth are ignored.
            /// </summary>
            public static DailyValues FromCsv(string csvLine)
            {
                // The row is split on every comma, so the column positions below depend only on
                // the comma count.
                string[] values = csvLine.Split(',');
                DailyValues dailyValues = new DailyValues();
                try
                {
                    string Symbol = removeescape(values[0]);
                    string Series = removeescape(values[1]);
                    // Only a symbol equal to a watch-list entry is kept.
                    string watchedSymbol = watchList.FirstOrDefault(stringToCheck => stringToCheck == Symbol);
                    // FirstOrDefault yields null when no entry matches, which sends the row to the
                    // rejecting branch.
                    if (watchedSymbol != null)
                    {
                        if (Series == "EQ")
                        {
                            dailyValues.Symbol = removeescape(values[0]);
                            // Convert.ToDecimal parses with the current culture's number format.
                            // An empty or non-numeric field throws and ends in the catch below.
                            dailyValues.Open = Convert.ToDecimal(removeescape(values[2]));
                            dailyValues.High = Convert.ToDecimal(removeescape(values[3]));
                            dailyValues.Low = Convert.ToDecimal(removeescape(values[4]));
                            dailyValues.Close = Convert.ToDecimal(removeescape(values[5]));
                        }
                        else
                        {
                            dailyValues = null;
                            return dailyValues;
                        }
                    }
                    else
                    {
                        dailyValues = null;
                        return dailyValues;
                    }
                }
                catch (Exception)
                {
                    // Reached when the row has too few columns (for example, a one-field line
                    // fails at values[1], even before the watch check) or when a number fails to
                    // parse. Such a row is dropped like any rejected one.
                    dailyValues = null;
                    return dailyValues;
                }
                return dailyValues;
            }
            /// <summary>
            /// Reads a row laid out as symbol, open, high, low, with the same watch-list filter but
            /// no series check. Close is never set.
            /// </summary>
            public static DailyValues FromCsv15(string csvLine)
            {
                string[] values = csvLine.Split(',');
                DailyValues dailyValues = new DailyValues();
                try
                {
                    string Symbol = removeescape(values[0]);
                    string Series = removeescape(values[1]);
                    // Same exact match as FromCsv.
                    string watchedSymbol = watchList.FirstOrDefault(stringToCheck => stringToCheck == Symbol);
                    if (watchedSymbol != null)
                    {

                        dailyValues.Symbol = removeescape(values[0]);
                        // Column 1 is the open price in this layout, so a row needs at least four
                        // columns; a shorter row throws and returns null through the catch.
                        dailyValues.Open = Convert.ToDecimal(removeescape(values[1]));
                        dailyValues.High = Convert.ToDecimal(removeescape(values[2]));
                        dailyValues.Low = Convert.ToDecimal(removeescape(values[3]));

                    }
                    else
                    {
                        dailyValues = null;
                        return dailyValues;
                    }
                }
                catch (Exception)
                {
                    // Any parse or index failure drops the row, the same as in FromCsv.
                    dailyValues = null;
                    return dailyValues;
                }
                return dailyValues;
            }




        }
    }
}

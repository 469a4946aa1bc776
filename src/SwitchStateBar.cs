/*
 * Draws one switch's on/off history as coloured rectangles in a bitmap covering a time window, and
 * remembers each drawn record so that later pixel positions can be mapped back to records.
 * generateSwitchStateGraphic must run first: it resets three parallel lists and appends one entry
 * to each for every rectangle drawn. findClosestRecordFromPos and getStateString then read those
 * lists, so their answers always refer to the most recent drawing. The records come from the
 * merged list_records of a Journies object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing;
using System.Globalization;

namespace TSxpress
{
    public class SwitchStateBar
    {
        /// <summary>
        /// Parallel lists: index i in all three refers to the same drawn record, its left x
        /// position in pixels, and its "Active" or "Inactive" label.
        /// </summary>
        private List<JourneyRecord> ALL_RECORDS;
        private List<double> ALL_RECORDS_POS;
        private List<string> ALL_RECORDS_STATES;

        /// <summary>
        /// graphXMin and graphXMax are OLE Automation dates for the left and right edges, and
        /// switchNumber is 1-based. The caller owns the returned bitmap.
        /// </summary>
        public Bitmap generateSwitchStateGraphic(int width, int height, Journies MAIN_JOURNEY, int switchNumber,  double graphXMin, double graphXMax, Color[] arrSeriesColours)
        {
            // Reset on every call, including before the early returns below, so positions from an
            // earlier drawing never remain.
            ALL_RECORDS = new List<JourneyRecord>();
            ALL_RECORDS_POS = new List<double>();
            ALL_RECORDS_STATES = new List<string>();

            DateTime MIN_DATE = DateTime.Now;
            DateTime MAX_DATE = DateTime.Now;

            try
            {
                MIN_DATE = DateTime.FromOADate(graphXMin);
                MAX_DATE = DateTime.FromOADate(graphXMax);
            }
            catch
            {
                // OA dates outside the supported range give a blank bitmap of the requested size.
                return new Bitmap(width, height);
            }

            TimeSpan ts = MAX_DATE - MIN_DATE;
            // Pixels per minute. Example: a width of 600 over 60 minutes gives 10. Equal bounds
            // divide by zero minutes and give infinity, since this is double division.
            double minuteWidthRatio = Convert.ToDouble(width) / ts.TotalMinutes;


            Bitmap bmp = new Bitmap(width, height);
            Graphics gfx = Graphics.FromImage(bmp);

            try
            {
                if (MAIN_JOURNEY.list_records != null)
                {
                    if (MAIN_JOURNEY.list_records.Count > 0)
                    {
                        //Find the record at or before the start of the graph. If none is found display an empty image

                        int procRecordIndex = -1;
                        double lowestTimeDiff = double.MaxValue;
                        // Picks the record nearest the left edge from at or before it; the strict
                        // comparison keeps the earliest index among equal gaps. If every record is
                        // after the left edge, procRecordIndex stays at -1.
                        for (int i = 0; i < MAIN_JOURNEY.list_records.Count; i++)
                        {
                            JourneyRecord record = MAIN_JOURNEY.list_records[i];

                            DateTime newRecordDate = DateTime.Parse(record.record_date + " " + record.record_time, CultureInfo.InvariantCulture);


                            TimeSpan timeDiff = MIN_DATE - newRecordDate;

                            //Only records that are not after the start of the graph
                            if (timeDiff.TotalMinutes >= 0)
                            {
                                if (timeDiff.TotalMinutes < lowestTimeDiff)
                                {
                                    procRecordIndex = i;
                                    lowestTimeDiff = timeDiff.TotalMinutes;
                                }
                            }
                        }

                        JourneyRecord oldRecord = null;
                        double oldPosX = 0;
                        double oldWidth = 0;

                        if (procRecordIndex > -1)
                        {

                            JourneyRecord closestRecord = MAIN_JOURNEY.list_records[procRecordIndex];
                            DateTime closestRecordDate = DateTime.Parse(closestRecord.record_date + " " + closestRecord.record_time, CultureInfo.InvariantCulture);



                            TimeSpan duration = closestRecordDate - MIN_DATE;

                            double recordWPos = 0;



                            double recordHPos = height;
                            double recordXPos = 0;
                            double recordYPos = 0;


                            Color recordColour = Color.Black;

                            //The last record's state lasts to the end of the graph
                            recordWPos = width;
                            // The starting rectangle runs from x 0 to the next record's position,
                            // or across the whole width when the starting record is the last one.
                            if (procRecordIndex + 1 < MAIN_JOURNEY.list_records.Count)
                            {
                                JourneyRecord nextRecord = MAIN_JOURNEY.list_records[procRecordIndex+1];
                                DateTime nextRecordDate = DateTime.Parse(nextRecord.record_date + " " + nextRecord.record_time, CultureInfo.InvariantCulture);

                                // Example: with the left edge at 10:00, a ratio of 10 and the next
                                // record at 10:05, the width is 50 pixels.
                                recordWPos = (nextRecordDate - MIN_DATE).TotalMinutes * minuteWidthRatio;
                            }


                            // Exactly "1" is active and drawn green; anything else, including
                            // "ERROR" for a bad switch number, is inactive and drawn blue.
                            if (closestRecord.getSwitchData(switchNumber) == "1")
                            {
                                recordColour = Color.Green;
                                ALL_RECORDS_STATES.Add("Active");
                            }
                            else
                            {
                                recordColour = Color.Blue;
                                ALL_RECORDS_STATES.Add("Inactive");
                            }

                            SolidBrush recordBrush = new SolidBrush(recordColour);

                            gfx.FillRectangle(recordBrush, new RectangleF((float)recordXPos, (float)recordYPos, (float)recordWPos, (float)recordHPos));
                            recordBrush.Dispose();


                            // Carried forward so the next rectangle starts where this one ends.
                            oldRecord = closestRecord;
                            oldPosX = recordXPos;
                            oldWidth = recordWPos;



                            ALL_RECORDS.Add(closestRecord);
                            ALL_RECORDS_POS.Add(recordXPos);

                        }
                        else
                        {
                            // With no record at or before the left edge, the partly set up bitmap
                            // is released and a blank one is returned, leaving the lists empty.
                            gfx.Dispose();
                            bmp.Dispose();
                            return new Bitmap(width, height);
                        }




                        //Go through all the remaining data records and go from there
                        for (int i = procRecordIndex + 1; i < MAIN_JOURNEY.list_records.Count; i++)
                        {
                            // Remaining records are drawn in list order, including any after the
                            // right edge; those fall past the bitmap and are clipped when drawn.
                            JourneyRecord record = MAIN_JOURNEY.list_records[i];
                            DateTime recordDate = DateTime.Parse(record.record_date + " " + record.record_time, CultureInfo.InvariantCulture);

                            DateTime oldRecordDate = DateTime.Parse(oldRecord.record_date + " " + oldRecord.record_time, CultureInfo.InvariantCulture);


                            TimeSpan duration = recordDate - oldRecordDate;


                            double recordWPos = 0;
                            double recordHPos = height;
                            // Each rectangle starts at the previous rectangle's end, and its width
                            // is the gap from the previous record, not the gap to the next one.
                            // Continuing the example with a starting record at 09:58, the 10:05
                            // record spans x 50 to 120 (7 minutes) and a 10:15 record spans 120 to
                            // 220 (10 minutes).
                            double recordXPos = oldPosX + oldWidth;
                            double recordYPos = 0;


                            Color recordColour = Color.Black;

                            recordWPos = duration.TotalMinutes * minuteWidthRatio;
                            if (record.getSwitchData(switchNumber) == "1")
                            {
                                recordColour = Color.Green;
                                ALL_RECORDS_STATES.Add("Active");
                            }
                            else
                            {
                                recordColour = Color.Blue;
                                ALL_RECORDS_STATES.Add("Inactive");
                            }

                            SolidBrush recordBrush = new SolidBrush(recordColour);

                            gfx.FillRectangle(recordBrush, new RectangleF((float)recordXPos, (float)recordYPos, (float)recordWPos, (float)recordHPos));
                            recordBrush.Dispose();


                            oldRecord = record;
                            oldPosX = recordXPos;
                            oldWidth = recordWPos;

                           



                            // The stored left edge is what findClosestRecordFromPos searches.
                            ALL_RECORDS.Add(record);
                            ALL_RECORDS_POS.Add(recordXPos);

                            

                        }
                    }
                }
            }
            catch { }


            // Any exception in the drawing code above is swallowed, and the bitmap is returned
            // with whatever was drawn before it.
            gfx.Dispose();

            return bmp;


        }

        private Color[] arrBaseColours = {  Color.FromArgb(141,12,18),
                                           Color.FromArgb(36,62,121),
                                           Color.FromArgb(30,140,44),
                                           Color.FromArgb(181,103,38),
                                           Color.FromArgb(194,179,0),
                                           Color.FromArgb(0,129,87),
                                           Color.FromArgb(84,5,130),
            };

        private Color[] arrLighterColours = {  Color.FromArgb(240, 113, 119),
                                           Color.FromArgb(86, 110, 164),
                                           Color.FromArgb(90, 190, 102),
                                           Color.FromArgb(245, 174, 115),
                                           Color.FromArgb(255, 240, 70),
                                           Color.FromArgb(53, 194, 148),
                                           Color.FromArgb(145, 61, 194),
            };

        /// <summary>
        /// Maps an x pixel to the drawn record whose left edge is nearest strictly to its left.
        /// Example: with edges at 0, 50 and 120, xPos 60 gives the record at 50. An xPos of 0 or
        /// less, an offset of 99999 or more, or no drawing yet returns null.
        /// </summary>
        public JourneyRecord findClosestRecordFromPos(double xPos)
        {
            try
            {
                double lastOffset = 99999;
                int index = -1;

                for (int i = 0; i < ALL_RECORDS_POS.Count; i++)
                {
                    if (ALL_RECORDS_POS[i] < xPos)
                    {
                        //closest lower only
                        double offset = xPos - ALL_RECORDS_POS[i];

                        if (offset < lastOffset)
                        {
                            lastOffset = offset;
                            index = i;
                        }

                    }
                }

                if (index > -1)
                {
                    return ALL_RECORDS[index];
                }
                else
                {
                    return null;
                }


            }
            catch
            {
                return null;
            }
        }



        //State string
        public string getStateString(JourneyRecord record)
        {
            // Looks the record up by id in the last drawing and returns its "Active" or "Inactive"
            // label, the first matching id winning. A record that was not drawn, a null record or
            // no drawing yet gives a single space.
            try
            {
                for (int i = 0; i < ALL_RECORDS.Count; i++)
                {
                    if (ALL_RECORDS[i].id == record.id)
                    {
                        return ALL_RECORDS_STATES[i];
                    }
                }

                return " ";
            }
            catch
            {
                return " ";
            }
        }



    }
}

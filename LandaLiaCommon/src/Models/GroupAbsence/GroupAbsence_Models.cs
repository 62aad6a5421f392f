/*
 * Loads a month of group absences from the API and turns them into calendar-ready lists: legend
 * entries, one resource per employee, event rows and matching background rows. Get_Data computes
 * the month range, fetches the view and hands it to ConvertToCalendarViewClass, which rebuilds the
 * four static lists. The JSON getters and the legend getter only read those lists, so Get_Data
 * must run first. Because the lists are static, every instance shares them and the latest Get_Data
 * call wins. Get_GroupAbsences is separate and returns either the error text or the group list.
 */
using LandaLia.Common.Functions;
using Telrilor.MobileShared.GroupAbsence;
using Telrilor.MobileShared.Shared;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LandaLia.Common.Models.GroupAbsence
{
    public class GroupAbsence_Models : BaseModel
    {
        public  int GroupId { get; set; }

        /// <summary>
        /// Static, so shared by all instances; each conversion replaces it with a new list rather
        /// than appending to it.
        /// </summary>
        public static List<GroupAbsenceCalendarLegend_Item> AbsenceGroupLegendCalendarDisplay { get; set; }
        public static List<GroupAbsenceCalendarEvent_Item> AbsenceGroupCalendarEventsItems { get; set; }
        public static List<GroupAbsenceCalendarEvent_Item> AbsenceCalendarBackgroundColorOnly { get; set; }
        public static List<GroupAbsenceCalendarResource_Item> AbsenceGroupCalendarResourcesItems { get; set; }


        public GroupAbsence_Models()
        {
            
        }
        /// <summary>
        /// Returns object: a string when the API reported an error, otherwise the AbsenceGroups
        /// payload, so callers must test the type.
        /// </summary>
        public object Get_GroupAbsences()
        {
            GroupAbsence_Param param = new GroupAbsence_Param()
            {
                UserSessionId = UserSessionId,
            };
            var res = apiCaller.Get<AbsenceGroups>(MakeProperApiCallUrl("GroupAbsence/GetAbsenceGroups"), param, false);
            if (!string.IsNullOrEmpty(res.Item1.ErrorMessage))
            {
                return res.Item1.ErrorMessage;
            }
            return (AbsenceGroups)res.Item1.T;
        }
        public void Get_Data(int groupId,string date)
        {
            // Only the year and month of the parsed date matter; the day is discarded. Example: a
            // February date in a leap year gives firstDay as the 1st and lastDay as the 29th,
            // since adding one month and then subtracting one day lands on the month's final day.
            DateTime monthDate = Convert.ToDateTime(date);
            DateTime firstDay = new DateTime(monthDate.Year, monthDate.Month, 1);
            DateTime lastDay = firstDay.AddMonths(1).AddDays(-1);

            GroupAbsenceCalendar_Param param = new GroupAbsenceCalendar_Param()
            {
                UserSessionId = UserSessionId,
                groupId = groupId,
                startDate =firstDay.Year+"-"+ firstDay.Month.ToString("d2")+"-"+firstDay.Day.ToString("d2"),
                endDate = lastDay.Year + "-" + lastDay.Month.ToString("d2") + "-" + lastDay.Day.ToString("d2"),
            };
            var res=  apiCaller.Get<GroupAbsenceView>(MakeProperApiCallUrl("GroupAbsence/GetAbsencesForGroupViewer"), param, false);
            // On an API error the message goes to ErrorMessage and this fresh view is converted
            // instead, so the static lists are still reset rather than left holding the previous
            // month.
            GroupAbsenceView view = new GroupAbsenceView();
            if (!string.IsNullOrEmpty(res.Item1.ErrorMessage))
            {
                ErrorMessage = res.Item1.ErrorMessage;
            }
            else
                view = (GroupAbsenceView)res.Item1.T;

            ConvertToCalendarViewClass(view);
        }
        public string Get_AbsenceGroupCalendarResourcesJsonData()
        {
           // Resources are ordered by title descending before serializing, and
           // NullValueHandling.Ignore drops null properties from the JSON.
           return JsonConvert.SerializeObject(AbsenceGroupCalendarResourcesItems.OrderByDescending(p => p.title), Formatting.None, new JsonSerializerSettings
            {
                NullValueHandling = NullValueHandling.Ignore
            });
        }
        public string Get_AbsenceGroupCalendarEventJsonData()
        {
            return JsonConvert.SerializeObject(AbsenceGroupCalendarEventsItems, Formatting.None, new JsonSerializerSettings
            {
                NullValueHandling = NullValueHandling.Ignore
            });
        }
        public string Get_AbsenceGroupCalendarBgColorOnlyJsonData()
        {
            return JsonConvert.SerializeObject(AbsenceCalendarBackgroundColorOnly, Formatting.None, new JsonSerializerSettings
            {
                NullValueHandling = NullValueHandling.Ignore
            });
        }
        public object Get_AbsenceGroupLegendCalendarDisplayHtml()
        {
            return AbsenceGroupLegendCalendarDisplay;
        }

        /// <summary>
        /// Rebuilds all four static lists from one view. Cells whose LegendIndex is -1 produce
        /// nothing. Every other cell adds one row to the events list and one to the background
        /// list, so both lists grow in step.
        /// </summary>
        private void ConvertToCalendarViewClass(GroupAbsenceView absenceCalenderView)
        {
            AbsenceGroupCalendarEventsItems = new List<GroupAbsenceCalendarEvent_Item>();
            AbsenceCalendarBackgroundColorOnly = new List<GroupAbsenceCalendarEvent_Item>();
            AbsenceGroupCalendarResourcesItems = new List<GroupAbsenceCalendarResource_Item>();
            AbsenceGroupLegendCalendarDisplay = new List<GroupAbsenceCalendarLegend_Item>();

            // Each cell's Offset counts days from the view's StartDate, not from the requested
            // month start: Offset 0 is StartDate itself and Offset 4 is four days later.
            DateTime firstDay = absenceCalenderView.StartDate;

            foreach (LegendItem foundLegend in absenceCalenderView.Legend)
            {
                GroupAbsenceCalendarLegend_Item item = new GroupAbsenceCalendarLegend_Item();
                item.Name =foundLegend.Name;
                item.Color = foundLegend.Color;
                AbsenceGroupLegendCalendarDisplay.Add(item);
            }


            //Make ur absence resources;
            foreach (GroupAbsenceViewCell group in absenceCalenderView.GroupAbsenceData)
            {
                GroupAbsenceCalendarResource_Item resource = new GroupAbsenceCalendarResource_Item();
                resource.id = group.EmployeeId.ToString();
                resource.title = group.EmployeeName;
                AbsenceGroupCalendarResourcesItems.Add(resource);

                string employeeId = group.EmployeeId.ToString();
                foreach (Telrilor.MobileShared.Shared.AbsenceCalenderCell item in group.Absences)
                {
                    GroupAbsenceCalendarEvent_Item row = new GroupAbsenceCalendarEvent_Item();
                    GroupAbsenceCalendarEvent_Item bgRow = new GroupAbsenceCalendarEvent_Item();
                    if (item.LegendIndex != -1)
                    {
                        // With ShowDuration, the visible row shows the duration as a whole-number
                        // title in bold and is tied to the employee's resource, while bgRow
                        // carries the legend colour as a separate background event. Without it,
                        // the row itself becomes a coloured background block and bgRow keeps only
                        // default null values.
                        if (item.ShowDuration)
                        {
                            row.title = Convert.ToInt32(item.Duration).ToString();
                            row.allDay = false;
                            row.className = "boldfont";
                            row.resourceId = employeeId;
                            // The colour is found by matching a legend's Index to the cell's
                            // LegendIndex. No match gives null, which is then left out of the
                            // JSON.
                            bgRow.color = absenceCalenderView.Legend?.FirstOrDefault(p => p.Index == item.LegendIndex)?.Color;

                            bgRow.start = firstDay.AddDays(item.Offset).ToString("yyyy-MM-dd");
                            bgRow.rendering = "background";
                        }
                        else
                        {
                            row.rendering = "background";
                        }
                        // Start and end are the same date, so each row covers a single day.
                        row.start = firstDay.AddDays(item.Offset).ToString("yyyy-MM-dd");
                        row.end = firstDay.AddDays(item.Offset).ToString("yyyy-MM-dd");
                        row.color = absenceCalenderView.Legend?.FirstOrDefault(p => p.Index == item.LegendIndex)?.Color;
                        AbsenceGroupCalendarEventsItems.Add(row);
                        AbsenceCalendarBackgroundColorOnly.Add(bgRow);
                    }
                }
            }
        }

    }
    public class GroupAbsence_Param
    {
        public string UserSessionId { get; set; }

        public GroupAbsence_Param()
        {
        }
    }
    public class GroupAbsenceCalendar_Param : GroupAbsence_Param
    {
        public int groupId { get; set; }
        public string startDate { get; set; }
        public string endDate { get; set; }
    }
    public class GroupAbsence_Item
    {
        public long Id { get; set; }
        public string Name { get; set; }
    }
    public class GroupAbsenceCalendarEvent_Item
    {
        //The ID of the event.
        public string id { get; set; }
//The title of the event.
        public string title { get; set; }
//The start date of the event (ISO8601 format).
        public string start { get; set; }
//The end date of the event (ISO8601 format).
        public string end { get; set; }
        public bool? allDay { get; set; }
        public String rendering { get; set; }
//        The CSS color value to assign to the event's element. Will set css backgroundColor and borderColor.
        public string color { get; set; }
//The event URL that will be visited onClick
        public string url { get; set; }
        public string className { get; set; }
        public string resourceId { get; set; }
    }
    public class GroupAbsenceCalendarResource_Item
    {
        public string id { get; set; }
        public string building { get; set; }
        public string eventColor { get; set; }
        public string title { get; set; }
    }
    public class GroupAbsenceCalendarLegend_Item
    {
        public string Name { get; set; }
        public string Color { get; set; }
    }
}

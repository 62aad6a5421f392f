/*
 * Builds the data behind the absence calendar and list pages by fetching an employee's absences
 * from the back end through the inherited apiCaller and reshaping them for display. The calendar
 * model asks for a three-month window around a chosen date. It then turns the returned legend and
 * view cells into event objects, which the calendar script reads as JSON. The list model asks for
 * one year and formats each record's dates and duration as text. The remaining classes are plain
 * shapes for parameters and payloads sent to or received from the back end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Telrilor.MobileShared.Absence;
using LandaLia.Common.Functions;
using Newtonsoft.Json;
using LandaLia.Shared.Absence;
using PortableRazor.Web;

namespace LandaLia.Common.Models.Absence
{
public class Absence_Calendar_Models : BaseModel
{
    // Constructor
    public Absence_Calendar_Models() { }
    /// <summary>
    /// Loads at once. The argument order differs from Get_Data, which takes the date before the
    /// year, so callers must keep the two orders apart.
    /// </summary>
    public Absence_Calendar_Models(string employeeid, string year, string employeeName, string date)
    {
        Get_Data(employeeid, date, year, employeeName);
    }
    
    // Get Table Data
    public void Get_Data(string employeeid, string date, string year,string employeeName)
    {
        // Convert.ToInt32 turns a null string into 0 and throws FormatException on non-numeric
        // text, so both ids must arrive as digits.
        EmployeeId = Convert.ToInt32(employeeid);
        Year = Convert.ToInt32(year);
        EmployeeName = employeeName; 



        // A missing date falls back to today in yyyy-MM-dd. That same string is later written into
        // the page's data-date and into each request link.
        Date = String.IsNullOrEmpty(date) ? DateTime.Now.ToString("yyyy-MM-dd") : date;

        // calculate startdate and end date
        DateTime selectedDate = Convert.ToDateTime(Date);
        // The window starts on the first of the month before the chosen date and runs three
        // months. A date in mid-March gives the first of February through the last day of April,
        // because AddDays(-1) steps back from the first of May.
        DateTime firstOfMonth = new DateTime(selectedDate.Year, selectedDate.Month, 1);
        DateTime BeginDate = firstOfMonth.AddMonths(-1);
        DateTime EndDate = BeginDate.AddMonths(3).AddDays(-1);


        // Both bounds are sent as yyyy-MM-dd, with month and day padded to two digits by the "d2"
        // format.
        var param = new Absence_Calendar_Param
        {
            UserSessionId = UserSessionId,
            EmployeeId = EmployeeId.ToString(),
            StartDate = $"{BeginDate.Year}-{BeginDate.Month.ToString("d2")}-{BeginDate.Day.ToString("d2")}",
            EndDate = $"{EndDate.Year}-{EndDate.Month.ToString("d2")}-{EndDate.Day.ToString("d2")}"
        };

        var result = apiCaller.Get<AbsenceCalenderView>(MakeProperApiCallUrl("Absence/GetEmployeeAbsencesCalendarView"), param);
        // The display object is reset before the result is checked, so the conversion below always
        // receives a non-null view object even when the call reports an error.
        AbsenceCalendarDisplay = new AbsenceCalenderView();
        if (!String.IsNullOrEmpty(result.Item1.ErrorMessage))
        {
            ErrorMessage = result.Item1.ErrorMessage;
        }
        else
        {
            AbsenceCalendarDisplay = (AbsenceCalenderView)result.Item1.T;
        }

        // Pass it to the Calendar Items class
        ConvertToCalendarViewClass(AbsenceCalendarDisplay);

    }

    public AbsenceCalenderView AbsenceCalendarDisplay { get; set; }

    /// <summary>
    /// The three display lists are static. They are shared by every instance, and each load
    /// replaces what the previous one built, so the JSON getters return the data from the most
    /// recent load.
    /// </summary>
    public static List<Absence_Calendar_Legend_Item> AbsenceLegendCalendarDisplay { get; set; }

    public static List<Absence_Calendar_Item> AbsenceCalendar { get; set; }

    public static List<Absence_Calendar_Item> AbsenceCalendarBackgroundColorOnly { get; set; }

    public string Get_AbsenceCalendarJsonData()
    {
        // Ignoring nulls keeps unset properties such as url, allDay or rendering out of the JSON
        // entirely. The calendar script then treats them as absent rather than null.
        return JsonConvert.SerializeObject(AbsenceCalendar, Formatting.None,
            new JsonSerializerSettings
            {
                NullValueHandling = NullValueHandling.Ignore
            });
    }

    public string Get_AbsenceCalendarBgColorOnlyJsonData()
    {
        return JsonConvert.SerializeObject(AbsenceCalendarBackgroundColorOnly, Formatting.None,
            new JsonSerializerSettings
            {
                NullValueHandling = NullValueHandling.Ignore
            });
    }

    /// <summary>
    /// Returns the legend list itself as an object. No HTML is produced here, despite the method's
    /// name.
    /// </summary>
    public Object Get_AbsenceLegendCalendarDisplayHtml()
    {
        return AbsenceLegendCalendarDisplay;
    }

    // Convert to Display Class
    private void ConvertToCalendarViewClass(AbsenceCalenderView absenceCalenderView)
    {
        // New lists are made on each call, so nothing from an earlier window remains.
        AbsenceCalendar = new List<Absence_Calendar_Item>();
        AbsenceCalendarBackgroundColorOnly = new List<Absence_Calendar_Item>();
        AbsenceLegendCalendarDisplay = new List<Absence_Calendar_Legend_Item>();
        var startDate = absenceCalenderView.StartDate;

        // Absence Legend Calendar Data
        foreach (var item in absenceCalenderView.Legend)
        {
            var legend = new Absence_Calendar_Legend_Item
            {
                Name = item.Name,
                Color = item.Color
            };
            AbsenceLegendCalendarDisplay.Add(legend);
        }

        // Absence Calendar Data
        foreach (var item in absenceCalenderView.ViewCells)
        {
            // A LegendIndex of -1 marks a cell with no legend entry, and such cells produce no
            // items at all.
            if (item.LegendIndex != -1)
            {
                //Only show the ones with a legend color 

                var absence = new Absence_Calendar_Item
                {

                };

                // Each kept cell yields a pair of items. For a duration cell, the second item
                // carries only a background colour on the same day. For any other cell, it stays
                // empty with all properties null but is still added, so both lists always have the
                // same length.
                var absenceBgColorOnly = new Absence_Calendar_Item
                {

                };

                // Duration cells become bold text events whose title is the duration as a whole
                // number. Because allDay is false for them, they are shown as timed events, and
                // event times are hidden on the page.
                if (item.ShowDuration)
                {
                    absence.title = Convert.ToInt32(item.Duration).ToString();
                    absence.allDay = false;

                    if (item.IsRequest)
                    {
                        // Only request cells link back, so tapping one reopens this calendar with
                        // originid set to its record id. The query is encoded as the pages send
                        // theirs: the name on its own, then the whole.
                        absence.url = "hybrid:Absence_Calendar?" + Uri.EscapeDataString($"employeeid={EmployeeId}&year={Year}&employeeName={Uri.EscapeDataString(EmployeeName ?? "")}&date={Date}&originid={item.RecordId}");
                    }
                    absence.className = "boldfont";
                    // The colour is found by matching the legend entry's Index to the cell's
                    // LegendIndex. It is null when there is no legend or no entry matches.
                    absenceBgColorOnly.color = absenceCalenderView.Legend?.FirstOrDefault(p => p.Index == item.LegendIndex)?.Color;
                    // The day is the view's StartDate plus the cell Offset in days, so an offset
                    // of 0 is the first day the back end returned.
                    absenceBgColorOnly.start = startDate.AddDays(item.Offset).ToString("yyyy-MM-dd");
                    absenceBgColorOnly.rendering = "background";
                }
                else
                {
                    // A cell without a duration is drawn only as a coloured background with no
                    // text.
                    absence.rendering = "background";
                }

                absence.start = startDate.AddDays(item.Offset).ToString("yyyy-MM-dd");
                // Start and end are the same day, so every item covers a single day.
                absence.end = startDate.AddDays(item.Offset).ToString("yyyy-MM-dd");
                absence.color = absenceCalenderView.Legend?.FirstOrDefault(p => p.Index == item.LegendIndex)?.Color;
                AbsenceCalendar.Add(absence);
                AbsenceCalendarBackgroundColorOnly.Add(absenceBgColorOnly);
            }
        }
    }

    public long EmployeeId { get; set; }

    public int Year { get; set; }

    public string Date { get; set; }

    public string EmployeeName { get; set; }

}

public class Absence_ListView_Models : BaseModel
{
    // Construct
    public Absence_ListView_Models() { }
    public Absence_ListView_Models(string employeeid, string year, string employeeName)
    {
        // The employee id here goes through ConvertEmployeeId, not Convert.ToInt32 as in the
        // calendar model.
        EmployeeId = StringManipulation_Functions.ConvertEmployeeId(employeeid);
        Year = Convert.ToInt32(year);
        EmployeeName = employeeName;
        Get_Data();
    }

    // Get Data
    public void Get_Data()
    {
        var param = new Absence_ListView_Param
        {
            UserSessionId = UserSessionId,
            EmployeeId = EmployeeId.ToString(),
            Year = Year.ToString()
        };

        var request = apiCaller.Get<List<AbsenceListViewItem>>(MakeProperApiCallUrl("Absence/GetEmployeeAbsencesForListview"), param);
        // On an error the method returns early and leaves AbsenceListViewDisplay null. The list
        // page checks for null before looping.
        if (!String.IsNullOrEmpty(request.Item1.ErrorMessage))
        {
            ErrorMessage = request.Item1.ErrorMessage;
            return;
        }
        var resultList = (List<AbsenceListViewItem>)request.Item1.T;

        AbsenceListViewDisplay = new List<AbsenceListView_Item>();
        foreach (var item in resultList)
        {
            // The back end's fields are mapped onto display fields. Dates are reformatted from
            // whatever Convert.ToDateTime accepts into dd-MM-yyyy.
            var absence = new AbsenceListView_Item
            {
                AbsenceUnits = item.vr_verlofunits,
                AllowanceRuleId = item.verlofregelingid,
                EndDate = String.IsNullOrEmpty(item.einddatum) ? "" : Convert.ToDateTime(item.einddatum).ToString("dd-MM-yyyy"),
                Howlong = StringManipulation_Functions.ConvertDoubleAsString(item.duur, Language),
                IsRequest = item.IsRequest,
                Name = item.naam,
                Recordid = item.recordid,
                StartDate = Convert.ToDateTime(item.startdatum).ToString("dd-MM-yyyy"),
                Status_Value = item.status,
                Status_Name = item.status_picklistvalue,
                ImageURL = ImageFileRootUrl + "right-arrow.png"
            };
            AbsenceListViewDisplay.Add(absence);
        }
    }

    public long EmployeeId { get; set; }

    public int Year { get; set; }

    public string EmployeeName { get; set; }

    public List<AbsenceListView_Item> AbsenceListViewDisplay { get; set; }
}

/*
* Absence Calendar Parameters
*/

public class Absence_Calendar_Param
{
    public string UserSessionId { get; set; }

    public string EmployeeId { get; set; }

    public string StartDate { get; set; }

    public string EndDate { get; set; }
}

/*
* Absence Calendar items
*/

public class Absence_Calendar_Item
{
    public string id { get; set; }

    public string title { get; set; }

    public string start { get; set; }

    public string end { get; set; }

    public Boolean? allDay { get; set; }

    public string rendering { get; set; }

    public string color { get; set; }

    public string url { get; set; }

    public string className { get; set; }
}

public class Absence_Calendar_Legend_Item
{
    public string Name { get; set; }

    public string Color { get; set; }
}

/*
* Absence Calendar Parameters
*/

public class Absence_ListView_Param
{
    public string UserSessionId { get; set; }

    public string EmployeeId { get; set; }

    public string Year { get; set; }
}

public class AbsenceListView_Item
{
    public string Recordid { get; set; }

    public string AllowanceRuleId { get; set; }

    public string Name { get; set; }

    public string StartDate { get; set; }

    public string EndDate { get; set; }

    public string Howlong { get; set; }

    public string Status_Value { get; set; }

    public string Status_Name { get; set; }

    public string AbsenceUnits { get; set; }

    /// <summary>
    /// Kept as text. The list page treats any value other than "0" as a request and shows its
    /// status.
    /// </summary>
    public string IsRequest { get; set; }

    public string ImageURL { get; set; }
}

// Absence Request By ID
public class Absence_RequestById_Param
{
    public string UserSessionId { get; set; }
    public string RecordId { get; set; }
    /// <summary>
    /// A bool here, whereas the list and calendar items carry IsRequest as text or as a cell flag.
    /// </summary>
    public Boolean IsRequest { get; set; }
}

// AbsenceDurationPerDayItem
public class Absence_ExistingDurationPerDay_Param
{
    public string UserSessionId { get; set; }

    public string AbsenceRequestId { get; set; }
}

public class Absence_DefaultDurationPerDay_Param
{
    public string UserSessionId { get; set; }

    public string EmployeeId { get; set; }

    public string AllowanceRuleId { get; set; }

    public string StartDate { get; set; }

    public string EndDate { get; set; }
}

public class Absence_RequestByDate_Param
{
    public string UserSessionId { get; set; }
    public string employeeId { get; set; }
    public string requestDate { get; set; }
}

/*
* Absence New Post
*/

public class Absence_NewRequest_Item
{
    public string EmployeeId { get; set; }

    public string AllowanceRuleId { get; set; }

    public string StartDate { get; set; }

    public string EndDate { get; set; }

    public string ReasonId { get; set; }

    public string Notes { get; set; }
    public string BookingOrderId { get; set; }

    /// <summary>
    /// Each entry gives the hours for one date within the request.
    /// </summary>
    public List<Absence_NewRequest_Deviate_Item> RequestHours { get; set; }
}

// Absence Update Put

public class Absence_UpdateRequest_Item
{
    public string EmployeeId { get; set; }

    public string AbsenceRequestId { get; set; }

    public string AllowanceRuleId { get; set; }

    public string StartDate { get; set; }

    public string EndDate { get; set; }

    /// <summary>
    /// Typed as an int here but as a string in the new-request item, so the two payloads are filled
    /// differently.
    /// </summary>
    public int ReasonId { get; set; }

    public string Notes { get; set; }
    public string BookingOrderId { get; set; }

    public List<Absence_NewRequest_Deviate_Item> RequestHours { get; set; }

    public int Status { get; set; }

    public string StatusValue { get; set; }
}

public class Absence_UpdateRequestStatus_Item
{
    public int AbsenceRequestId { get; set; }

    public int Status { get; set; }

    public string Notes { get; set; }
}

public class Absence_NewRequest_Deviate_Item
{
    public DateTime Date { get; set; }

    public string Hours { get; set; }
}

/*
* AbsenceAllowstatus_Item
*/
public class AbsenceAllowanceStatus_Item
{
    public string PicklistValueSeq { get; set; }
    public string PicklistValue { get; set; }
    public string DisplayValue { get; set; }
}
}

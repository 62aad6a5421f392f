/*
 * Fetches the dashboard tiles for the current session and turns the visible ones into display
 * items with a module enum, an icon URL and a translated name. Get_Data returns the API's error
 * message as a string on failure, otherwise the list built by ConvertToDisplayClass. The item name
 * is not stored but computed from the enum each time it is read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Telrilor.MobileShared.Dashboard;
using LandaLia.Common.Functions;

namespace LandaLia.Common.Models.Dashboard
{
public class Dashboard_Models : BaseModel
{
    public Dashboard_Models() { }

    // GetData
    public object Get_Data()
    {
        var param = new Dashboard_Param
        {
            UserSessionId = UserSessionId
        };

        // Item1 of the result carries either ErrorMessage or the DashboardItems payload in T.
        var result = apiCaller.Get<DashboardItems>(MakeProperApiCallUrl("Dashboard/GetDashboardItems"), param);
        if (!string.IsNullOrEmpty(result.Item1.ErrorMessage))
        {
            return result.Item1.ErrorMessage;
        }
        // The cast assumes T holds a DashboardItems whenever no error message was returned.
        var listResult = (DashboardItems) result.Item1.T;

        // Convert Dashboard_Class to Dashboard_Display_Class for display
        return ConvertToDisplayClass(listResult, Language);
    }

    // Convert to Display Class
// ReSharper disable once RedundantNameQualifier
    private List<Dashboard_Item> ConvertToDisplayClass(DashboardItems dashboardItems, String region)
    {
        var items = new List<Dashboard_Item>();
        // Hidden items are dropped before mapping, and the API's order is kept for the rest.
        foreach (var item in dashboardItems.Where(p => p.Visible))
        {
            var dash = new Dashboard_Item();
            // Each ItemId is compared with the enum's integer values; the matching branch sets the
            // enum and appends an icon file name to ImageFileRootUrl, and several modules share
            // notification.png. An id that matches none of the branches is still added, with
            // ItemEnum at its default value and ImageUrl left null.
            if (item.ItemId == (int)Dashboard_Enum.Notifications)
            {
                dash.ItemEnum = Dashboard_Enum.Notifications;
                dash.ImageUrl = ImageFileRootUrl + "notification.png";
            }
            else if (item.ItemId == (int)Dashboard_Enum.Employee_directory)
            {
                dash.ItemEnum = Dashboard_Enum.Employee_directory;
                dash.ImageUrl = ImageFileRootUrl + "employee.png";
            }
            else if (item.ItemId == (int)Dashboard_Enum.Week_registratie_module)
            {
                dash.ItemEnum = Dashboard_Enum.Week_registratie_module;
                dash.ImageUrl = ImageFileRootUrl + "clock_go.png";
            }
            else if (item.ItemId == (int)Dashboard_Enum.Declaratie_module)
            {
                dash.ItemEnum = Dashboard_Enum.Declaratie_module;
                dash.ImageUrl = ImageFileRootUrl + "declaration.png";
            }
            else if (item.ItemId == (int)Dashboard_Enum.Gesprekscyclus_module)
            {
                dash.ItemEnum = Dashboard_Enum.Gesprekscyclus_module;
                dash.ImageUrl = ImageFileRootUrl + "notification.png";
            }
            else if (item.ItemId == (int)Dashboard_Enum.Library)
            {
                dash.ItemEnum = Dashboard_Enum.Library;
                dash.ImageUrl = ImageFileRootUrl + "notification.png";
            }
            else if (item.ItemId == (int)Dashboard_Enum.Absence_requests)
            {
                dash.ItemEnum = Dashboard_Enum.Absence_requests;
                dash.ImageUrl = ImageFileRootUrl + "absence.png";
            }
            else if (item.ItemId == (int)Dashboard_Enum.My_data)
            {
                dash.ItemEnum = Dashboard_Enum.My_data;
                dash.ImageUrl = ImageFileRootUrl + "data.png";
            }
            else if (item.ItemId == (int)Dashboard_Enum.Pay_slips)
            {
                dash.ItemEnum = Dashboard_Enum.Pay_slips;
                dash.ImageUrl = ImageFileRootUrl + "paysplip.png";
            }
            else if (item.ItemId == (int)Dashboard_Enum.My_contacts)
            {
                dash.ItemEnum = Dashboard_Enum.My_contacts;
                dash.ImageUrl = ImageFileRootUrl + "relation.png";
            }
            else if (item.ItemId == (int)Dashboard_Enum.Absence_group_viewer)
            {
                dash.ItemEnum = Dashboard_Enum.Absence_group_viewer;
                dash.ImageUrl = ImageFileRootUrl + "group.png";
            }
            else if (item.ItemId == (int)Dashboard_Enum.Overtime_requests)
            {
                dash.ItemEnum = Dashboard_Enum.Overtime_requests;
                dash.ImageUrl = ImageFileRootUrl + "extratime.png";
            }
            else if (item.ItemId == (int)Dashboard_Enum.Salary_records)
            {
                dash.ItemEnum = Dashboard_Enum.Salary_records;
                dash.ImageUrl = ImageFileRootUrl + "notification.png";
            }
            else if (item.ItemId == (int)Dashboard_Enum.My_Picture)
            {
                dash.ItemEnum = Dashboard_Enum.My_Picture;
                dash.ImageUrl = ImageFileRootUrl + "notification.png";
            }
            items.Add(dash);
        }
        return items;
    }
}

/*
* Dashboard Param
*/

public class Dashboard_Param
{
    /// <summary>
    /// Only the session id is sent with the dashboard request.
    /// </summary>
    public string UserSessionId { get; set; }
}

/*
* Return Model Of GetDashboardItems
*/

public class Dashboard_Item
{
    public Dashboard_Enum ItemEnum { get; set; }

    /// <summary>
    /// The name is looked up on every read with the key "Dashboard_" plus the enum member name, for
    /// example "Dashboard_My_data" for My_data; the internal setter discards any value given to it.
    /// </summary>
    public string ItemName
    {
        // ReSharper disable once UnusedMember.Local
        get { return Translation_Functions.GetTranslation("Dashboard_" + ItemEnum); }
        // ReSharper disable once ValueParameterNotUsed
        internal set { }
    }

    public string ImageUrl { get; set; }
}
}

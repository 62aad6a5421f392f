/*
 * Data shapes for server-defined pages: request parameters, a page definition describing detail
 * sections, table columns, permissions, scripts and events, and the data returned for such a page.
 * PageDefinition nests DetailItem and TableItem, which hold SectionItem with ElementItem lists and
 * TableColumn lists in turn. DynamicPageData pairs a definition with its overview data and detail
 * fields. Apart from the fixed values on the parameter classes, these types only store properties.
 */
using System.Collections.Generic;


using LandaLia.Common.Models.Absence;

namespace LandaLia.Common.Models.Dynamic
{
using Microsoft.CSharp.RuntimeBinder;

/*
* Dynamic Params
*/

public class Dynamic_ApiCall_Param
{
    public string UserSessionId { get; set; }
}

public class Dynamic_Params
{
    public string UserSessionId { get; set; }

    public string TableName { get; set; }

    /// <summary>
    /// Read-only and fixed, so every request built from Dynamic_Params or a subclass sends "mobile"
    /// as its view model.
    /// </summary>
    public string ViewModel => "mobile";

    public string PageModel { get; set; }
}

/*
* Dynamic Page definition
*/

public class PageDefinition
{
    public int Version { get; set; }

    public string TableName { get; set; }

    public string PrimayKeyFieldName { get; set; }

    public string RowGuidFieldName { get; set; }

    public string ParentKeyFieldName { get; set; }

    public PageTypeItem PageType { get; set; }

    public PageSecurityItem PageSecurity { get; set; }

    // Page Detail definition
    public DetailItem Detail { get; set; }

    // Page Table Definition
    public TableItem Table { get; set; }

    public List<DTController> DataControllers { get; set; }

    public List<PageScriptItem> PageScripts { get; set; }

    public List<PageEventItem> PageEvents { get; set; }

    public List<PageAttributeItem> PageAttributes { get; set; }
}

public class DetailItem
{
    public string TableName { get; set; }

    public DynamicSecurityPermissions_Item PageSecurityPermissions { get; set; }

    public List<SectionItem> Sections { get; set; }
}

public class SectionItem
{
    public string Id { get; set; }

    public long TranslationId { get; set; }

    public string DisplayName { get; set; }

    public int NumberOfColumns { get; set; }

    public List<int> Columns { get; set; }

    public List<ElementItem> Elements { get; set; }
}

public class ElementItem
{
    public string Id { get; set; }

    public string DataFieldName { get; set; }

    public string DataFieldType { get; set; }

    public string ElementType { get; set; }

    public int TranslationId { get; set; }

    public string DisplayName { get; set; }

    public int RowIndex { get; set; }

    public int ColIndex { get; set; }

    public int Height { get; set; }

    public bool HasLabel { get; set; }

    public string LabelPosition { get; set; }

    public bool IsMandatory { get; set; }

    public bool IsVisible { get; set; }

    public bool IsReadOnly { get; set; }

    public bool IsEnabled { get; set; }

    public int TabIndex { get; set; }

    /// <summary>
    /// Typed as object so one element definition can carry a value of any field type next to its
    /// DataFieldType text.
    /// </summary>
    public object Value { get; set; }
}

public class TableItem
{
    public string TableName { get; set; }

    public string Position { get; set; }

    public bool Paging { get; set; }

    public int PagingSize { get; set; }

    public bool Editing { get; set; }

    public bool Sorting { get; set; }

    public bool Filtering { get; set; }

    public bool Striped { get; set; }

    public List<TableColumn> TableColumns { get; set; }

    public List<TableAttributesItem> TableAttributes { get; set; }

    // Page Table Data
    public string TableData { get; set; }
}

public class TableColumn
{
    public string FieldName { get; set; }

    public string DisplayName { get; set; }

    public string ColumnWidth { get; set; }

    public string DataType { get; set; }

    public bool IsVisble { get; set; }

    public int SortIndex { get; set; }

    public object Value { get; set; }
}
// ReSharper disable once InconsistentNaming
public class TableAttributesItem
{
    public string AttributeName { get; set; }

    public string FieldName { get; set; }

    public string FieldValues { get; set; }
}

public class DTController
{
    public string Name { get; set; }

    public string Controller { get; set; }

    public string Action { get; set; }
}

public class PageTypeItem
{
    /// <summary>
    /// Four independent flags; nothing in this type stops more than one from being set at once.
    /// </summary>
    public bool Detail { get; set; }
    public bool Table { get; set; }
    public bool Grid { get; set; }
    public bool MasterDetail { get; set; }
}

public class PageSecurityItem
{
    /// <summary>
    /// The same four flags as DynamicSecurityPermissions_Item, which adds CanChangeStatus; the two
    /// types are separate and are not converted into each other here.
    /// </summary>
    public bool CanAdd { get; set; }
    public bool CanUpdate { get; set; }
    public bool CanDelete { get; set; }
    public bool CanView { get; set; }
}

public class PageAttributeItem
{
    public string AttributeName { get; set; }
}

public class PageScriptItem
{
    public string ScriptName { get; set; }
    public string ScriptBody { get; set; }
}


public class PageEventItem
{
    public string EventName { get; set; }
    public List<PageEventHandlerItem> EventHandlers { get; set; }
}

public class PageEventHandlerItem
{
    public string ActionName { get; set; }

    public List<string> Elements { get; set; }
}

/*
* Dynamic Page data
*/

public class DynamicData_Params : Dynamic_Params
{
    /// <summary>
    /// MaxRows and FilterSeq are fixed get-only values that cannot be changed per request; only the
    /// parent key pair varies alongside the inherited table name and page model.
    /// </summary>
    public int MaxRows => -1;

    public string ParentKeyName { get; set; }

    public long ParentKeyValue { get; set; }

    public long FilterSeq => -1;
}

/// <summary>
/// Unlike DynamicData_Params, this and the single-record parameter class do not inherit
/// Dynamic_Params, so they carry no ViewModel or PageModel and send record ids as strings.
/// </summary>
public class DynamicDefaultData_Params
{
    public string UserSessionId { get; set; }
    public string TableName { get; set; }
    public string ParentFieldName { get; set; }
    public string ParentRecordId { get; set; }
}

public class DynamicSingleRecordData_Params
{
    public string UserSessionId { get; set; }
    public string TableName { get; set; }
    public string RecordId { get; set; }
}

public class DynamicPageData
{
    public PageDefinition PageDefinition { get; set; }

    /// <summary>
    /// A list of TableColumn lists in which each column entry carries its own Value, so column
    /// metadata travels with every value.
    /// </summary>
    public List<List<TableColumn>> PageOverviewData { get; set; }

    public List<FieldData> PageDetailsData { get; set; }

    public string ViewModelName { get; set; }
    public long EmployeeId { get; set; }
}

public class FieldData
{
    public string FieldName { get; set; }

    public object FieldValue { get; set; }

    /// <summary>
    /// Declared as an int here, while Insert_Data_Item declares its FieldDataType as DataTypes.
    /// </summary>
    public int FieldDataType { get; set; }
}

/*
* Page Ovierview Item
*/
public class Overview_Item
{
    public long RecordId { get; set; }
    public string RowGuid { get; set; }
    public string Name { get; set; }
}

/*
* DynamicStatus_Item
*/
public class DynamicStatus_Item
{
    public string PicklistValueSeq { get; set; }
    public string PicklistValue { get; set; }
    public string DisplayValue { get; set; }
}

/*
* DynamicSecurityPermissions_Item
*/
public class DynamicSecurityPermissions_Item
{
    public bool CanAdd { get; set; }

    public bool CanUpdate { get; set; }

    public bool CanDelete { get; set; }

    public bool CanView { get; set; }

    public bool CanChangeStatus { get; set; }
}
}

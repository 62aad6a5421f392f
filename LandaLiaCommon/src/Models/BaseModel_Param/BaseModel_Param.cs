/*
 * Plain payload shapes for record operations: a delete names a table and a record id, while insert
 * and update both carry a table name and a list of field entries, with update adding the target
 * RecordId.
 */
using System.Collections.Generic;


using LandaLia.Common.Models.Dynamic;


namespace LandaLia.Common.Models.BaseModel_Param
{
// ReSharper disable once UseObjectOrCollectionInitializer

/*
* PickListValues
*/
// ReSharper disable once ClassNeverInstantiated.Global
public class PickListValues
{
    public int Id { get; set; }

    public string Value { get; set; }
}

/*
* Delete
*/

public class DeletePostData
{
    public long recordid { get; set; }

    public string tablename { get; set; }
}

/*
* InsertUserData
*/

public class PostInsert_UserData_Item
{
    public string TableName { get; set; }

    public List<Insert_Data_Item> Data { get; set; }
}

public class Insert_Data_Item
{
    public string FieldName { get; set; }

    /// <summary>
    /// FieldValue is typed as object, so FieldDataType is the only type information carried with
    /// it.
    /// </summary>
    public object FieldValue { get; set; }

    public DataTypes FieldDataType { get; set; }
}

/*
* UpdateUserData
*/

public class PostUpdate_UserData_Item
{
    public string TableName { get; set; }

    public long RecordId { get; set; }

    public List<Insert_Data_Item> Data { get; set; }
}
}

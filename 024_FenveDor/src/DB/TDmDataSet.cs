/*
 * Wraps an ADO.NET DataTable and a single DataRow so callers can read field values by name or
 * index without handling DBNull or conversion themselves. TDmDataSet reads from the row at
 * RecordIndex of its table. It returns an empty string when the table, column or rows are missing.
 * TField holds one row, which PutData can swap, and every typed getter follows one pattern: IsNull
 * first, then a Convert call. Overloads without a default return 0, false, an empty string or the
 * OLE zero date for DBNull and let conversion errors through. Overloads with a default swallow
 * those errors and return the default.
 */
namespace FenveDor.DB;

using System;
using System.Data;

/// <summary>
/// 类似于dm8.Net dll中的DmDataSet类
/// </summary>
public class TDmDataSet {
  private DataTable FTable;
  /// <summary>
  /// Row position read by FieldByNameAsString; as an int property it starts at 0, the first row.
  /// </summary>
  private int RecordIndex { get; set; }

  public TDmDataSet(DataTable ADS) {
    FTable = ADS;
  }

  public int Indexof(string AField) {
    int r = -1;
    if (FTable == null) return r;
    // DataColumnCollection.IndexOf returns -1 for an unknown name, the same value a null table
    // gives, so callers test for a negative result.
    r = FTable.Columns.IndexOf(AField);
    return r;
  }

  /// <summary>
  /// 没有该字段返回空串
  /// </summary>
  /// <param name="AField">字段名</param>
  /// <returns>当前记录中该字段的字符串值</returns>
  public string FieldByNameAsString(string AField) {
    string r = "";
    if (FTable == null) return r;
    int colIndex = FTable.Columns.IndexOf(AField);
    if (colIndex < 0) return r;
    // An empty table yields an empty string instead of an out-of-range row access; a DBNull value
    // also ends up empty, because Convert.ToString returns String.Empty for it.
    if (FTable.Rows.Count > 0) {
      r = Convert.ToString(FTable.Rows[RecordIndex][colIndex]);
    }
    return r;
  }
}

public class TField {
  private DataRow FRow;

  public TField() {
    FRow = null;
  }

  public TField(DataRow AR) {
    FRow = AR;
  }

  public void PutData(DataRow AR) {
    FRow = AR;
  }

  public DataRow Row => FRow;

  /// <summary>
  /// 判断字段索引是否存在
  /// </summary>
  /// <param name="AFieldIndex">字段索引</param>
  /// <returns>索引在列数范围内返回true</returns>
  public Boolean ExistColumn(int AFieldIndex) {
    // Compares against the column count: with 3 columns, index 2 gives true and 3 gives false.
    if (FRow.Table == null)
      return false;
    return AFieldIndex < FRow.Table.Columns.Count;
  }

  #region Public methods

  public static Boolean DBIsNull(DataRow AR, string AFieldName) {
    // A missing column name or an out-of-range index throws from the DataRow indexer before the
    // DBNull test is reached.
    return AR[AFieldName].Equals(DBNull.Value);
  }

  public static Boolean DBIsNull(DataRow AR, int AFieldIndex) {
    return AR[AFieldIndex].Equals(DBNull.Value);
  }

  public Boolean IsNull(string AFieldName) {
    return FRow[AFieldName].Equals(DBNull.Value);
  }

  public Boolean IsNull(int AFieldIndex) {
    return FRow[AFieldIndex].Equals(DBNull.Value);
  }

  public Boolean DBAsBool(string AFieldName) {
    if (IsNull(AFieldName))
      return false;
    return Convert.ToBoolean(FRow[AFieldName]);
  }

  public Boolean DBAsBool(int AFieldIndex) {
    if (IsNull(AFieldIndex))
      return false;
    return Convert.ToBoolean(FRow[AFieldIndex]);
  }

  /// <summary>
  /// Two-step fallback: DBNull returns the default at once, and a value Convert cannot turn into a
  /// bool, such as the string "yes", is caught and also yields the default.
  /// </summary>
  public Boolean DBAsBool(string AFieldName, Boolean ADefaultValue) {
    Boolean r = ADefaultValue;
    if (IsNull(AFieldName))
      return r;

    try {
      r = Convert.ToBoolean(FRow[AFieldName]);
    } catch { }

    return r;
  }

  public Boolean DBAsBool(int AFieldIndex, Boolean ADefaultValue) {
    Boolean r = ADefaultValue;
    if (IsNull(AFieldIndex))
      return r;

    try {
      r = Convert.ToBoolean(FRow[AFieldIndex]);
    } catch { }

    return r;
  }

  /// <summary>
  /// The short-name aliases forward to the single-argument DB overloads, so they share the
  /// DBNull-to-zero rules and let conversion errors through.
  /// </summary>
  public Boolean AsBool(string AFieldName) { return DBAsBool(AFieldName); }

  public int DBAsInteger(string AFieldName) {
    if (IsNull(AFieldName))
      return 0;
    // A bad value throws here, unlike the defaulted overloads: a decimal 2.5 becomes 2 under
    // Convert's round-half-to-even rule, while "abc" raises FormatException.
    return Convert.ToInt32(FRow[AFieldName]);
  }

  public int DBAsInteger(int AFieldIndex) {
    if (IsNull(AFieldIndex))
      return 0;
    return Convert.ToInt32(FRow[AFieldIndex]);
  }

  public int DBAsInteger(string AFieldName, int ADefaultValue) {
    int r = ADefaultValue;
    if (IsNull(AFieldName))
      return r;

    try {
      r = Convert.ToInt32(FRow[AFieldName]);
    } catch { }

    return r;
  }

  public int DBAsInteger(int AFieldIndex, int ADefaultValue) {
    int r = ADefaultValue;
    if (IsNull(AFieldIndex))
      return r;

    try {
      r = Convert.ToInt32(FRow[AFieldIndex]);
    } catch { }

    return r;
  }

  public int AsInteger(string FieldName) { return DBAsInteger(FieldName); }

  public double DBAsFloat(string AFieldName) {
    if (IsNull(AFieldName))
      return 0;
    return Convert.ToDouble(FRow[AFieldName]);
  }

  public double DBAsFloat(int AFieldIndex) {
    if (IsNull(AFieldIndex))
      return 0;
    return Convert.ToDouble(FRow[AFieldIndex]);
  }

  public double DBAsFloat(string AFieldName, double ADefaultValue) {
    double r = ADefaultValue;
    if (IsNull(AFieldName))
      return r;

    try {
      r = Convert.ToDouble(FRow[AFieldName]);
    } catch { }

    return r;
  }

  public double DBAsFloat(int AFieldIndex, double ADefaultValue) {
    double r = ADefaultValue;
    if (IsNull(AFieldIndex))
      return r;

    try {
      r = Convert.ToDouble(FRow[AFieldIndex]);
    } catch { }

    return r;
  }

  public double AsFloat(string AFieldName) { return DBAsFloat(AFieldName); }

  public DateTime DBAsDateTime(string AFieldName) {
    if (IsNull(AFieldName))
      return DateTime.FromOADate(0);
    return Convert.ToDateTime(FRow[AFieldName]);
  }

  public DateTime DBAsDateTime(int AFieldIndex) {
    if (IsNull(AFieldIndex))
      return DateTime.FromOADate(0);
    return Convert.ToDateTime(FRow[AFieldIndex]);
  }

  public DateTime AsDateTime(string AFieldName) { return DBAsDateTime(AFieldName); }

  public string DBAsString(string AFieldName) {
    if (IsNull(AFieldName))
      return "";
    return Convert.ToString(FRow[AFieldName]);
  }

  public string DBAsString(int AFieldIndex) {
    if (IsNull(AFieldIndex))
      return "";
    return Convert.ToString(FRow[AFieldIndex]);
  }

  public string DBAsString(string AFieldName, string ADefaultValue) {
    string r = ADefaultValue;
    if (IsNull(AFieldName))
      return r;

    try {
      r = Convert.ToString(FRow[AFieldName]);
    } catch { }

    return r;
  }

  public string DBAsString(int AFieldIndex, string ADefaultValue) {
    string r = ADefaultValue;
    if (IsNull(AFieldIndex))
      return r;

    try {
      r = Convert.ToString(FRow[AFieldIndex]);
    } catch { }

    return r;
  }

  public string AsString(string AFieldName) { return DBAsString(AFieldName); }

  #endregion
}

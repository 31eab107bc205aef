// Stand-in for ADODB (Microsoft ActiveX Data Objects), which these machines lack.
// Only the types and members that RensaTo, SyteTor and MelnoRio use; no data: opening a recordset throws.
using System;

namespace ADODB
{
    public enum CursorTypeEnum { adOpenStatic = 3 }

    public enum LockTypeEnum { adLockUnspecified = -1, adLockReadOnly = 1, adLockOptimistic = 3 }

    public enum CommandTypeEnum { adCmdText = 1 }

    public class Connection
    {
    }

    public class Recordset
    {
        internal static Exception BrakADO() => new NotSupportedException("ADO (ADODB) is not available on this machine.");

        public void Open(object Source, object ActiveConnection, CursorTypeEnum CursorType, LockTypeEnum LockType, int Options) => throw BrakADO();

        public void Close() { }

        public void MoveFirst() => throw BrakADO();

        public void MoveNext() => throw BrakADO();

        public bool EOF => true;

        public Fields Fields => throw BrakADO();
    }

    public class RecordsetClass : Recordset
    {
    }

    public class Fields
    {
        public Field this[object Index] => throw Recordset.BrakADO();
    }

    public class Field
    {
        public object Value { get => throw Recordset.BrakADO(); set => throw Recordset.BrakADO(); }
    }
}

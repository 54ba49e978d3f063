namespace SQLite4Unity3d {
    /// <summary>
    /// Flags combine bitwise; AllImplicit equals ImplicitPK plus ImplicitIndex, 0x001 | 0x002 =
    /// 0x003.
    /// </summary>
    [System.Flags]
  public enum CreateFlags {
    None = 0x000,
    ImplicitPK = 0x001, // create a primary key for field id
    ImplicitIndex = 0x002, // create an index for fields ending in _id

    AllImplicit = 0x003, // do both above

    AutoIncPK = 0x004 // force PK field to be auto inc
  }
}

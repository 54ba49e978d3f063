/// <summary>
/// One row of table Majas in majas.sqlite.
/// </summary>
public class Majas
{
    [PrimaryKey]
    public int id { get; set; }
    public int parent { get; set; }
    public string tipe { get; set; }
    public string kata_kunci { get; set; }
    public string pengertian { get; set; }
}

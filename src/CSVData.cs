/// <summary>
/// Plain data holder for one row of values: an integer time stamp and ten double readings, each a
/// public read-write property starting at zero.
/// </summary>
public class CSVData
{
    public int G3Time { get; set; }  //时间
    public double PEEP { get; set; }    //呼末正压
    public double MAP { get; set; }
    public double PSP { get; set; }
    public double MCVP { get; set; }
    public double ETCO2 { get; set; }   //呼末二氧化碳
    public double AvVT { get; set; }
    public double SPeR { get; set; }
    public double PPV { get; set; }
    public double G3X { get; set; }
    public double G3Y { get; set; }
    public CSVData()
    {
        
    }
}

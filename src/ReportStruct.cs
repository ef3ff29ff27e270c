using System.Collections.Generic;
using System.Drawing;

namespace LibControls
{
    /// <summary>
    /// 点分析数据. Temperatures in Celsius, humidity as a fraction, distance in metres.
    /// </summary>
    public struct PointStruct_Report
    {
        public float temp;
        public float emiss;
        public float reflec_temp;
        public float env_temp;
        public float humid;
        public float dist;
    }

    /// <summary>
    /// 线分析数据, with the same units as PointStruct_Report.
    /// </summary>
    public struct LineStruct_Report
    {
        public int id;
        public float average_temp;
        public float max_temp;
        public float min_temp;
        public float emiss;
        public float reflec_temp;
        public float env_temp;
        public float humid;
        public float dist;
    }

    /// <summary>
    /// 面分析数据, with the same units as PointStruct_Report.
    /// </summary>
    public struct RectStruct_Report
    {
        public int id;
        public float average_temp;
        public float max_temp;
        public float min_temp;
        public float emiss;
        public float reflec_temp;
        public float env_temp;
        public float humid;
        public float dist;
    }

    /// <summary>
    /// One image of a grouped report (UserReportPage.ReportList). GetPictureTime reads
    /// "yyyy-MM-dd HH:mm:ss"; the settings strings are printed as given.
    /// </summary>
    public struct ReportListStruct
    {
        public Image SecondIRImage;
        public Image ColorBarImage;
        public Image VisualImage;
        public Image DrawAllRectImages;
        public List<Image> GetCharImage;
        public List<Image> GetBackedImage;
        public string GetFileName;
        public string GetPictureTime;
        public string SelectColorImageMaxTemp;
        public string SelectColorImageMinTemp;
        public string deviceDesc;
        public string desc;
        public string emiss;
        public string envTemp;
        public string reflecTemp;
        public string humid;
        public string dist;
        public float maxTemp;
        public float minTemp;
        public float AverageTemp;
        public List<PointStruct_Report> ReportList_PointList;
        public List<LineStruct_Report> ReportList_LineList;
        public List<RectStruct_Report> ReportList_RectList;
    }
}

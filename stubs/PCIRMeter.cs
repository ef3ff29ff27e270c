// Stand-in for the host infrared-camera program's shared types (namespace PCIRMeter): the
// language switch with its texts, the unit enums, the unit conversions and the skin pictures
// that LibControls uses. Only the members LibControls calls are here.
using System.Collections.Generic;
using System.Drawing;

namespace PCIRMeter
{
    public enum LANGTYPE
    {
        LANG_CN = 0,
        LANG_EN = 1
    }

    public enum TemperatureEnum
    {
        Celsius,
        Fahrenheit,
        Kelvin
    }

    public enum LengthEnum
    {
        m,
        ft
    }

    public static class LangSub
    {
        public static LANGTYPE THIS_LANG = LANGTYPE.LANG_CN;

        // Key -> { Chinese, English }.
        private static readonly Dictionary<string, string[]> texts = new Dictionary<string, string[]>
        {
            { "Report_filename", new[] { "报告", "Report" } },
            { "SortControl_cButtonEx_one", new[] { "图像调节", "Image" } },
            { "SortControl_cButtonEx_two", new[] { "数据分析", "Analysis" } },
            { "SortControl_cButtonEx_3", new[] { "报表导出", "Report" } },
            { "set_CoolGreen", new[] { "酷绿", "Cool green" } },
            { "set_CoolBlue", new[] { "酷蓝", "Cool blue" } },
            { "set_DarkGreen", new[] { "暗绿", "Dark green" } },
            { "set_m", new[] { "米", "Metre" } },
            { "set_ft", new[] { "英尺", "Foot" } },
            { "set_Celsius", new[] { "摄氏度", "Celsius" } },
            { "set_Fahrenheit", new[] { "华氏度", "Fahrenheit" } },
            { "set_Kelvin", new[] { "开尔文", "Kelvin" } },
            { "irControl_sn", new[] { "序号", "No." } },
            { "reportPage_2_fileName", new[] { "文件名", "File name" } },
            { "reportPage_2_image_date", new[] { "拍摄日期", "Image date" } },
            { "reportPage_2_image_time", new[] { "拍摄时间", "Image time" } },
            { "reportPage_2_emiss", new[] { "发射率", "Emissivity" } },
            { "reportPage_2_env", new[] { "环境温度", "Ambient temp." } },
            { "reportPage_2_ref", new[] { "反射温度", "Reflected temp." } },
            { "reportPage_2_hum", new[] { "湿度", "Humidity" } },
            { "reportPage_2_dist", new[] { "距离", "Distance" } },
            { "reportPage_2_max_temp", new[] { "最高温度", "Max. temp." } },
            { "reportPage_2_min_temp", new[] { "最低温度", "Min. temp." } },
            { "reprotPage_3_AVE_temp", new[] { "平均温度", "Avg. temp." } },
            { "reprotPage_3_max_temp", new[] { "最高温度", "Max. temp." } },
            { "reportPage_3_min_temp", new[] { "最低温度", "Min. temp." } },
            { "reportPage_3_temp", new[] { "温度", "Temp." } },
            { "reportPage_3_emiss", new[] { "发射率", "Emissivity" } },
            { "reportPage_3_ref", new[] { "反射温度", "Reflected temp." } },
            { "reportPage_3_env", new[] { "环境温度", "Ambient temp." } },
            { "reportPage_3_hum", new[] { "湿度", "Humidity" } },
            { "reportPage_3_dist", new[] { "距离", "Distance" } },
            { "reportPage_gen_info", new[] { "基本信息", "General information" } },
            { "reportPage_description", new[] { "描述", "Description" } },
            { "reportPage_ad_any", new[] { "图像分析", "Image analysis" } },
            { "reportPage_irImage", new[] { "红外图像", "IR image" } },
            { "reportPage_viImage", new[] { "可见光图像", "Visible image" } },
            { "reportPage_irImageDotAdany", new[] { "点分析", "Point analysis" } },
            { "reportPage_irImageCurstAdany", new[] { "线分析", "Line analysis" } },
            { "reportPage_irImageRectAdany", new[] { "区域分析", "Area analysis" } },
            { "reportPage_Instrument", new[] { "仪器信息", "Instrument" } },
            { "reportPage_manufacturer", new[] { "制造商", "Manufacturer" } },
            { "reportPage_model", new[] { "型号", "Model" } },
            { "reportPage_sNumber", new[] { "序列号", "Serial number" } },
            { "reportPage_customInfo", new[] { "客户信息", "Customer" } },
            { "reportPage_Contents", new[] { "总结", "Summary" } },
        };

        /// <summary>Culture name of THIS_LANG.</summary>
        public static string langFlag()
        {
            return THIS_LANG == LANGTYPE.LANG_EN ? "en" : "zh-CN";
        }

        /// <summary>Text of key in THIS_LANG; an unknown key gives the key itself.</summary>
        public static string thisLangString(string key)
        {
            string[] text;
            return texts.TryGetValue(key, out text) ? text[(int)THIS_LANG] : key;
        }
    }

    public static class PublicCommand
    {
        /// <summary>A Celsius temperature in the given unit, one decimal and the unit sign.</summary>
        public static string TempCuv(float celsius, TemperatureEnum unit)
        {
            switch (unit)
            {
                case TemperatureEnum.Fahrenheit:
                    return (celsius * 9f / 5f + 32f).ToString("F1") + "°F";
                case TemperatureEnum.Kelvin:
                    return (celsius + 273.15f).ToString("F1") + "K";
                default:
                    return celsius.ToString("F1") + "°C";
            }
        }

        /// <summary>A length in metres in the given unit.</summary>
        public static float LengthCuv(float metres, LengthEnum unit)
        {
            return unit == LengthEnum.ft ? metres / 0.3048f : metres;
        }
    }

    public static class SkinResource
    {
        /// <summary>The close picture of the skin: a blank placeholder.</summary>
        public static Image Close1
        {
            get { return new Bitmap(24, 24); }
        }
    }
}

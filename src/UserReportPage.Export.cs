/*
 * Writes the report as RTF or PDF with iTextSharp. RtfFileVersionTwo and PdfFileVersionTwo open a
 * writer on the chosen path, pick fonts by language, and set a page header of date, title and logo
 * before adding the report title and the company, instrument and customer tables. Each then calls
 * an image-section builder once, or once per ReportList entry when grouped: addIRImgAndData for
 * RTF, addIRImgAndDataPdf for PDF. The overload without an index reads this control's own fields,
 * and the overload with index i reads ReportList[i]. A section holds a composite of infrared
 * image, colour bar and visible image, an optional picture loaded by Tupian, a general-data table,
 * the description, an analysis image and tables for points, lines and areas. The paragraph pr is
 * passed in and returned so the same object carries images from call to call, and ToPng turns each
 * GDI+ bitmap into PNG bytes for Image.GetInstance.
 */
using System;
using System.Text;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Drawing;
using PCISkin;
using System.Resources;
using PrintableListView;
using PCIRMeter;
using PCISkin.Forms;
using LibControls.Properties;
using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.rtf;
using iTextSharp.text.rtf.headerfooter;
using System.IO;
using Image = iTextSharp.text.Image;
using Font = iTextSharp.text.Font;
using Rectangle = System.Drawing.Rectangle;
namespace LibControls
{
	public partial class UserReportPage : System.Windows.Forms.UserControl
	{
        #region 导出pdf
        //
        // 加入红外图片和数据
        //
        /// <summary>
        /// 红外图像数据
        /// </summary>
        /// <param name="document">输出界面</param>
        /// <param name="font">字体样式</param>
        /// <param name="highlightFont">字体颜色</param>
        private Paragraph addIRImgAndData(Document document, Font font, Font highlightFont, BaseFont baseFont, Font Boldfont, Paragraph pr)
        {
            //换页
            document.NewPage();
            #region 插入红外图片

            Image img = null;
            // The composite canvas is 660 x 235. The infrared image fills x 0 to 313, the colour
            // bar sits at x 313.6 with width 30, and the visible image fills x 347 to 660, since
            // 347 + 313 = 660.
            Bitmap mainImg = new Bitmap(660, 235);
            System.Drawing.Graphics imgpic = System.Drawing.Graphics.FromImage(mainImg);
            imgpic.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            // DrawImageUnscaledAndClipped keeps the infrared image at its own pixel size and cuts
            // it to the 313 x 235 box. A larger image loses its right and bottom edges, and a
            // smaller one leaves blank space.
            imgpic.DrawImageUnscaledAndClipped(this.mainImage, new Rectangle(0, 0, 313, 235));
            // A 7-point sans-serif font labels the ends of the bar. The maximum goes above the bar
            // at y -2, and the minimum goes below it at y 225.2, where the bar ends (it starts at
            // y 10 and is 215.2 high).
            System.Drawing.Font calibratorFont = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 7, System.Drawing.FontStyle.Regular);
            imgpic.DrawString(this.selectColorImageMaxTemp, calibratorFont, new System.Drawing.SolidBrush(System.Drawing.Color.Black), 313.6f, -2);
            // The bar image is stretched to 30 x 215.2. The GetSelectColorImage setter already
            // rotated it when it was assigned.
            imgpic.DrawImage(this.getSelectColorImage, 313.6f, 10, 30, 215.2f);
            imgpic.DrawString(this.selectColorImageMinTemp, calibratorFont, new System.Drawing.SolidBrush(System.Drawing.Color.Black), 313.6f, 225.2f);
            // Without a visible image, the right part of the canvas stays transparent.
            if (this.visiImage != null)
            {
                imgpic.DrawImage(this.visiImage, new Rectangle(347, 0, 313, 235));
            }
            // The canvas is turned into PNG bytes before it and its Graphics are disposed, and
            // iTextSharp is handed only those bytes.
            img = Image.GetInstance(ToPng(mainImg));
            imgpic.Dispose();
            mainImg.Dispose();
            // pr is filled, added to the document and cleared, which leaves the same paragraph
            // ready to carry the next image.
            pr.Add(img);
            document.Add(pr);
            pr.Clear();
            // A two-cell borderless table places the infrared and visible captions under the two
            // halves of the composite.
            iTextSharp.text.Table ht = new iTextSharp.text.Table(2);
            ht.BorderWidth = 0;
            ht.Width = 100;
            ht.Padding = 0;
            ht.Spacing = -20;
            ht.DefaultCellBorderWidth = 0;
            ht.DefaultCellBorder = iTextSharp.text.Rectangle.NO_BORDER;
            ht.DefaultHorizontalAlignment = iTextSharp.text.Rectangle.ALIGN_CENTER;
            ht.DefaultVerticalAlignment = iTextSharp.text.Rectangle.ALIGN_TOP;
            ht.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_irImage"), Boldfont));
            ht.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_viImage"), Boldfont));
            document.Add(ht);

            // The test is on VisualImages, but the picture drawn is the file in the Text folder
            // with the same name as GetFileName, which Tupian loads into imageURL.
            if (this.VisualImages != null)
            {
                document.Add(new Paragraph("\n"));
                // The standalone picture is drawn into a 280 x 210 canvas, a 4:3 shape, whatever
                // the source size.
                Bitmap bp = new Bitmap(280, 210);
                Graphics gp = Graphics.FromImage(bp);
                gp.DrawImage(Tupian(this.GetFileName), new Rectangle(0, 0, 280, 210));
                // Tupian left its bitmap in imageURL. It is disposed once drawn, because the
                // canvas now holds the pixels.
                imageURL.Dispose();
                Image singleVisualImage = Image.GetInstance(ToPng(bp));

                singleVisualImage.Alignment = Image.ALIGN_CENTER;
                pr.Add(singleVisualImage);
                document.Add(pr);
                pr.Clear();
                // The caption joins the two localized labels with " & " and is centred under the
                // picture.
                Paragraph paragraph1 = new Paragraph(PCIRMeter.LangSub.thisLangString("reportPage_irImage") + " & " + PCIRMeter.LangSub.thisLangString("reportPage_viImage"), Boldfont);
                paragraph1.Alignment = Element.ALIGN_CENTER;
                document.Add(pr);
                document.Add(paragraph1);
                pr.Clear();
                document.Add(new Paragraph("\n"));
            }

            #endregion
            // The device description opens the data part in the bold highlight font, followed by a
            // line break.
            Chunk deviceDescChunk = new Chunk(deviceDesc, highlightFont);
            document.Add(deviceDescChunk);
          
            document.Add(new Paragraph("\r\n"));
            // Section headings are 12-point bold, with an underline of thickness 1 placed 2 points
            // below the baseline.
            Chunk chunk = new Chunk(LangSub.thisLangString("reportPage_gen_info"), new Font(baseFont, 12, iTextSharp.text.Font.BOLD));
            chunk.SetUnderline(1, -2);
            document.Add(chunk);
            document.Add(new Paragraph("\r"));
            // The four columns hold two label-and-value pairs per row, and rows grow past the
            // initial five as cells are added. The 24 cells make six rows: file name with a blank
            // pair, date with emissivity, time with ambient temperature, maximum with reflected
            // temperature, minimum with humidity, and average with distance.
            iTextSharp.text.Table table = new iTextSharp.text.Table(4, 5);
            table.Cellspacing = 0;
            table.Cellpadding = 2;
            // The relative widths 88:102:90:40 add up to 320, and Width 100 makes the table span
            // the full text width.
            int[] widthsGeneral = { 88, 102, 90, 40 };
            table.SetWidths(widthsGeneral);
            table.Width = 100;
            table.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_2_fileName"), Boldfont));
            table.AddCell(new Phrase(getFileName, font));
            table.AddCell(new Phrase("", Boldfont));
            table.AddCell(new Phrase("", font));
            table.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_2_image_date"), Boldfont));


            // getPictureTime must have at least 19 characters laid out as yyyy-MM-dd HH:mm:ss.
            // Characters 0 to 9 give the date and 11 to 18 the time. A shorter string makes
            // Substring throw ArgumentOutOfRangeException.
            table.AddCell(new Phrase(getPictureTime.Substring(0, 10), font));
            table.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_2_emiss"), Boldfont));
            // emissPara and the other …Para strings are printed exactly as given, with no unit
            // added by this code.
            table.AddCell(new Phrase(emissPara, font));
            table.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_2_image_time"), Boldfont));
            table.AddCell(new Phrase(getPictureTime.Substring(11, 8), font));
            table.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_2_env"), Boldfont));
            table.AddCell(new Phrase(envTempPara, font));
            table.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_2_max_temp"), Boldfont));

            // Image temperatures are formatted to one decimal, with the unit text appended; 36.0
            // with unit "°C" prints as "36.0°C".
            table.AddCell(new Phrase((maxImgTemperature).ToString("F1") + _tempUnit, font));
            table.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_2_ref"), Boldfont));
            table.AddCell(new Phrase(reflecTempPara, font));
            table.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_2_min_temp"), Boldfont));
            table.AddCell(new Phrase((minImgTemperature).ToString("F1") + _tempUnit, font));
            table.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_2_hum"), Boldfont));
            // humidPara gets a "%" sign but is not scaled. The per-point humidity below, by
            // contrast, is stored as a fraction and multiplied by 100.
            table.AddCell(new Phrase(humidPara + "%", font));
            table.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reprotPage_3_AVE_temp"), Boldfont));
            table.AddCell(new Phrase((averageTemperature).ToString("F1") + _tempUnit, font));
            table.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_2_dist"), Boldfont));
            table.AddCell(new Phrase(distPara, font));

            document.Add(table);
            Phrase p7 = new Phrase();
            document.Add(new Paragraph("\r\n", font));
            p7.Add(new Chunk(PCIRMeter.LangSub.thisLangString("reportPage_description"), highlightFont));
            document.Add(p7);
            document.Add(new Paragraph("\r", font));
            // pr now refers to a new paragraph holding the description from projectDis. This
            // object, once emptied, is what later images go into and what the method returns.
            pr = new Paragraph(projectDis.Text, font);
            document.Add(pr);
            pr.Clear();


            Paragraph paragraph = new Paragraph();
            Chunk chunk1 = new Chunk(PCIRMeter.LangSub.thisLangString("reportPage_ad_any"), new Font(baseFont, 12, iTextSharp.text.Font.BOLD));
            chunk1.SetUnderline(1, -2);
            paragraph.Add(chunk1);
            document.Add(paragraph);
            // The analysis image is drawn at 0.9 times 384 x 288. The int casts turn 345.6 and
            // 259.2 into 345 x 259.
            float x = 0.9f;
            Bitmap bitmap = new Bitmap((int)(384 * x), (int)(288 * x));
            Graphics g = Graphics.FromImage(bitmap);
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            // The bitmap is marked as 96 dpi before anything is drawn on it.
            bitmap.SetResolution(96, 96);
            g.DrawImage(this.drawAllRectImages, 0, 0, (int)(384 * x), (int)(288 * x));
            Image staticRectImage = Image.GetInstance(ToPng(bitmap));
            bitmap.Dispose();
            g.Dispose();


            pr.Add(staticRectImage);
            document.Add(pr);
            pr.Clear();
            document.Add(new Paragraph("\n"));
            #region 打印点报表
            // The point table appears only when at least one point was added.
            if (ListPointData.Count > 0)
            {

                //加入添加点的数据
                string pointTitle = PCIRMeter.LangSub.thisLangString("reportPage_irImageDotAdany");
                Paragraph pointParagraph = new Paragraph(pointTitle, Boldfont);

                //添加文件表头
                document.Add(pointParagraph);
                // Seven columns, with one row per point plus the heading row.
                iTextSharp.text.Table table1 = new iTextSharp.text.Table(7, ListPointData.Count + 1);
                table1.Cellspacing = 0;
                table1.Cellpadding = 2;
                table1.DefaultHorizontalAlignment = Element.ALIGN_CENTER;
                int[] widthsHead1 = { 50, 130, 100, 130, 130, 100, 100 };
                table1.SetWidths(widthsHead1);
                table1.Width = 100;
                table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("irControl_sn"), font));
                table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_3_temp"), font));
                table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_3_emiss"), font));
                table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_3_ref"), font));
                table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_3_env"), font));
                table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_3_hum"), font));
                table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_3_dist"), font));


                for (int j = 0; j < ListPointData.Count; j++)
                {
                    // The first column numbers points by list position starting at 1, not by a
                    // stored id.
                    table1.AddCell(new Phrase((j + 1) + "", font));
                    // Temperatures are passed through PublicCommand.TempCuv together with the
                    // current Temperature setting.
                    table1.AddCell(new Phrase(PublicCommand.TempCuv(ListPointData[j].temp, Temperature), font));
                    table1.AddCell(new Phrase((ListPointData[j].emiss) + "", font));
                    table1.AddCell(new Phrase(PublicCommand.TempCuv(ListPointData[j].reflec_temp, Temperature), font));
                    table1.AddCell(new Phrase(PublicCommand.TempCuv(ListPointData[j].env_temp, Temperature), font));
                    // Humidity is stored as a fraction and printed as a percentage, so 0.5 becomes
                    // "50%".
                    table1.AddCell(new Phrase((ListPointData[j].humid) * 100f + "%", font));
                    // Distances go through PublicCommand.LengthCuv with lengthSort and are shown
                    // to one decimal, followed by _lengthUnit.
                    table1.AddCell(new Phrase(PublicCommand.LengthCuv(ListPointData[j].dist, lengthSort).ToString("F1") + _lengthUnit, font));
                }
                document.Add(table1);

            }
            #endregion
            #region 打印线报表
            // The line section starts on a new page with its title, and table1 opens with a
            // nine-column heading row.
            if (ListLineData.Count > 0)
            {
                if (ListLineData != null || ListLineData.Count > 0)
                {
                    document.NewPage();
                    string sectionTitle = PCIRMeter.LangSub.thisLangString("reportPage_irImageCurstAdany");
                    Paragraph p10 = new Paragraph("", Boldfont);
                    p10.Add(new Chunk(sectionTitle + "\r", p10.Font));
                    document.Add(p10);
                    p10.Clear();
                    iTextSharp.text.Table table1 = new iTextSharp.text.Table(9, 1);
                    table1.Cellspacing = 0;
                    table1.Cellpadding = 2;
                    table1.DefaultHorizontalAlignment = Element.ALIGN_CENTER;
                    // The relative column widths add up to 795; the two temperature columns for
                    // reflected and ambient are the widest.
                    int[] widthsHead2 = { 40, 70, 90, 85, 90, 115, 115, 90, 90 };
                    table1.SetWidths(widthsHead2);
                    table1.Width = 100;
                    table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("irControl_sn"), font));
                    table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reprotPage_3_AVE_temp"), font));
                    table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reprotPage_3_max_temp"), font));
                    table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_3_min_temp"), font));
                    table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_3_emiss"), font));
                    table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_3_ref"), font));
                    table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_3_env"), font));
                    table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_3_hum"), font));
                    table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_3_dist"), font));

                    // Lines are handled in pairs. The inner loop takes k = j and k = j + 1, and
                    // the j++ at the end of the body, plus the loop's own increment, moves j on by
                    // two. With five lines the passes cover 0–1, 2–3 and 4.
                    for (int j = 0; j <= ListLineData.Count - 1; j++)
                    {

                        for (int k = j; k <= j + 1; k++)
                        {
                            // When the count is odd, the last pass reaches k == Count, and this
                            // test drops that missing partner.
                            if (k != ListLineData.Count)
                            {
                                // Lines are labelled with "L" followed by their stored id,
                                // unchanged; areas further down add one to theirs.
                                table1.AddCell(new Phrase("L" + ListLineData[k].id, font));
                                table1.AddCell(new Phrase(PublicCommand.TempCuv(ListLineData[k].average_temp, Temperature), font));
                                table1.AddCell(new Phrase(PublicCommand.TempCuv(ListLineData[k].max_temp, Temperature), font));
                                table1.AddCell(new Phrase(PublicCommand.TempCuv(ListLineData[k].min_temp, Temperature), font));
                                table1.AddCell(new Phrase((ListLineData[k].emiss) + "", font));
                                table1.AddCell(new Phrase(PublicCommand.TempCuv(ListLineData[k].reflec_temp, Temperature), font));
                                table1.AddCell(new Phrase(PublicCommand.TempCuv(ListLineData[k].env_temp, Temperature), font));
                                table1.AddCell(new Phrase((ListLineData[k].humid) * 100f + "%", font));
                                table1.AddCell(new Phrase(PublicCommand.LengthCuv(ListLineData[k].dist, lengthSort).ToString("F1") + _lengthUnit, font));

                                Bitmap bp1 = new Bitmap(330, 160);
                                Graphics gp = Graphics.FromImage(bp1);
                                gp.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                                // GetCharImage is indexed by the line's position, so it must hold
                                // a chart for each line, in the same order. Each chart is resized
                                // to 330 x 160.
                                gp.DrawImage(GetCharImage[k], 0, 0, 330, 160);
                                Image bmpImg = Image.GetInstance(ToPng(bp1));
                                gp.Dispose();
                                bp1.Dispose();
                                bmpImg.Alignment = Image.ALIGN_LEFT;
                                p10.Add(bmpImg);
                            }
                        }
                        // Each pair is written as its table rows followed by its charts.
                        document.Add(table1);
                        document.Add(p10);
                        p10.Clear();
                        //在此处线表与图像隔开
                        table1 = new iTextSharp.text.Table(9, 1);
                        table1.Cellspacing = 0;
                        table1.Cellpadding = 2;
                        table1.DefaultHorizontalAlignment = Element.ALIGN_CENTER;
                        table1.SetWidths(widthsHead2);
                        table1.Width = 100;
                        j++;
                        if (j % 3 == 2 && j < ListLineData.Count - 1)
                        {
                            document.NewPage();
                        }
                        else if (j != ListLineData.Count - 1)
                        {
                            document.Add(new Paragraph("\r", font));
                        }

                    }
                }
            }
            #endregion
            #region 打印面报表
            // The area section uses the same pairing as the line section, with the images from
            // getBackedImage in place of charts.
            if (ListRectData.Count > 0)
            {
                if (ListRectData != null || ListRectData.Count > 0)
                {
                    document.NewPage();
                    string sectionTitle = PCIRMeter.LangSub.thisLangString("reportPage_irImageRectAdany");
                    Paragraph p10 = new Paragraph("", Boldfont);
                    p10.Add(new Chunk(sectionTitle + "\r", p10.Font));
                    document.Add(p10);
                    p10.Clear();
                    iTextSharp.text.Table table1 = new iTextSharp.text.Table(9, 1);
                    table1.Cellspacing = 0;
                    table1.Cellpadding = 2;
                    table1.DefaultHorizontalAlignment = Element.ALIGN_CENTER;
                    int[] widthsHead2 = { 40, 70, 90, 85, 90, 115, 115, 90, 90 };
                    table1.SetWidths(widthsHead2);
                    table1.Width = 100;
                    table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("irControl_sn"), font));
                    table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reprotPage_3_AVE_temp"), font));
                    table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reprotPage_3_max_temp"), font));
                    table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_3_min_temp"), font));
                    table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_3_emiss"), font));
                    table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_3_ref"), font));
                    table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_3_env"), font));
                    table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_3_hum"), font));
                    table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_3_dist"), font));

                    for (int j = 0; j <= ListRectData.Count - 1; j++)
                    {

                        for (int k = j; k <= j + 1; k++)
                        {
                            if (k != ListRectData.Count)
                            {

                                // Area ids are shown one-based, so id 0 prints as "R1".
                                table1.AddCell(new Phrase("R" + (ListRectData[k].id + 1), font));
                                table1.AddCell(new Phrase(PublicCommand.TempCuv(ListRectData[k].average_temp, Temperature), font));
                                table1.AddCell(new Phrase(PublicCommand.TempCuv(ListRectData[k].max_temp, Temperature), font));
                                table1.AddCell(new Phrase(PublicCommand.TempCuv(ListRectData[k].min_temp, Temperature), font));
                                table1.AddCell(new Phrase((ListRectData[k].emiss) + "", font));
                                table1.AddCell(new Phrase(PublicCommand.TempCuv(ListRectData[k].reflec_temp, Temperature), font));
                                table1.AddCell(new Phrase(PublicCommand.TempCuv(ListRectData[k].env_temp, Temperature), font));
                                table1.AddCell(new Phrase((ListRectData[k].humid) * 100f + "%", font));
                                table1.AddCell(new Phrase(PublicCommand.LengthCuv(ListRectData[k].dist, lengthSort).ToString("F1") + _lengthUnit, font));

                                Bitmap bp1 = new Bitmap(330, 160);
                                Graphics gp = Graphics.FromImage(bp1);
                                gp.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                                // getBackedImage must hold one image per area, in the order of
                                // ListRectData, and each image is resized to 330 x 160.
                                gp.DrawImage(getBackedImage[k], 0, 0, 330, 160);
                                Image bmpImg = Image.GetInstance(ToPng(bp1));
                                bmpImg.Alignment = Image.ALIGN_LEFT;
                                p10.Add(bmpImg);
                            }
                        }
                        document.Add(table1);
                        document.Add(p10);
                        p10.Clear();
                        //在此处线表与图像隔开
                        table1 = new iTextSharp.text.Table(9, 1);
                        table1.Cellspacing = 0;
                        table1.Cellpadding = 2;
                        table1.DefaultHorizontalAlignment = Element.ALIGN_CENTER;
                        table1.SetWidths(widthsHead2);

                        table1.Width = 100;
                        j++;
                        // Uses the same six-line page rule as the line section, but each new page
                        // begins with a blank line. Every other pass ends with a short break,
                        // including the last one.
                        if (j % 3 == 2 && j < ListRectData.Count - 1)
                        {
                            document.NewPage();
                            document.Add(new Paragraph("\n", font));
                        }
                        else
                        {
                            document.Add(new Paragraph("\r", font));
                        }

                    }
                }
            }
            #endregion
            // Returns the paragraph used last, already cleared, for the caller to pass on.
            return pr;
        }


        /// <summary>
        /// 将文件添加到所有界面上
        /// </summary>
        private Paragraph addIRImgAndData(Document document, Font font, Font highlightFont, BaseFont baseFont, Font Boldfont, Paragraph pr, int i)
        {
            //换页
            document.NewPage();
            // Unlike the single-image builder, a blank line comes before the composite on the new
            // page.
            document.Add(new Paragraph("\n"));

            #region 插入红外图片

            Image img = null;
            Bitmap mainImg = new Bitmap(660, 235);
            System.Drawing.Graphics imgpic = System.Drawing.Graphics.FromImage(mainImg);
            imgpic.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            // The composite uses the entry's SecondIRImage, its colour bar image and its bar
            // labels, on the same 660 x 235 canvas with the same clipping.
            imgpic.DrawImageUnscaledAndClipped(this.ReportList[i].SecondIRImage, new Rectangle(0, 0, 313, 235));
            System.Drawing.Font calibratorFont = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 7, System.Drawing.FontStyle.Regular);
            imgpic.DrawString(this.ReportList[i].SelectColorImageMaxTemp, calibratorFont, new System.Drawing.SolidBrush(System.Drawing.Color.Black), 313.6f, -2);
            imgpic.DrawImage(this.ReportList[i].ColorBarImage, 313.6f, 10, 30, 215.2f);
            imgpic.DrawString(this.ReportList[i].SelectColorImageMinTemp, calibratorFont, new System.Drawing.SolidBrush(System.Drawing.Color.Black), 313.6f, 225.2f);
            // The visible half is drawn only when the entry has a VisualImage; otherwise it stays
            // transparent.
            if (this.ReportList[i].VisualImage != null)
            {
                imgpic.DrawImage(this.ReportList[i].VisualImage, new Rectangle(347, 0, 313, 235));
            }
            img = Image.GetInstance(ToPng(mainImg));
            imgpic.Dispose();
            mainImg.Dispose();
            pr.Add(img);
            document.Add(pr);
            pr.Clear();
            iTextSharp.text.Table ht = new iTextSharp.text.Table(2);
            ht.BorderWidth = 0;
            ht.Width = 100;
            ht.Padding = 0;
            ht.Spacing = -20;
            ht.DefaultCellBorderWidth = 0;
            ht.DefaultCellBorder = iTextSharp.text.Rectangle.NO_BORDER;
            ht.DefaultHorizontalAlignment = iTextSharp.text.Rectangle.ALIGN_CENTER;
            ht.DefaultVerticalAlignment = iTextSharp.text.Rectangle.ALIGN_TOP;
            ht.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_irImage"), Boldfont));
            ht.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_viImage"), Boldfont));
            document.Add(ht);

            // Here the standalone picture depends only on whether Tupian finds a file in the Text
            // folder named after the entry's GetFileName. Without one, the block is skipped.
            imageURL = Tupian(ReportList[i].GetFileName);
            if (imageURL != null)
            {
                document.Add(new Paragraph("\n"));
                Bitmap bp = new Bitmap(280, 210);
                Graphics gp = Graphics.FromImage(bp);
                gp.DrawImage(imageURL, new Rectangle(0, 0, 280, 210));
                // The loaded bitmap is disposed once it has been drawn into the 280 x 210 canvas.
                imageURL.Dispose();
                Image singleVisualImage = Image.GetInstance(ToPng(bp));

                singleVisualImage.Alignment = Image.ALIGN_CENTER;
                pr.Add(singleVisualImage);
                document.Add(pr);
                pr.Clear();
                Paragraph paragraph1 = new Paragraph(PCIRMeter.LangSub.thisLangString("reportPage_irImage") + " & " + PCIRMeter.LangSub.thisLangString("reportPage_viImage"), Boldfont);
                paragraph1.Alignment = Element.ALIGN_CENTER;
                document.Add(pr);
                document.Add(paragraph1);
                pr.Clear();
                document.Add(new Paragraph("\n"));
            }

            #endregion
            // The device description is the entry's own, in the bold highlight font.
            Chunk deviceDescChunk = new Chunk(ReportList[i].deviceDesc, highlightFont);
            document.Add(deviceDescChunk);
            document.Add(new Paragraph("\r\n"));
            Chunk chunk = new Chunk(LangSub.thisLangString("reportPage_gen_info"), new Font(baseFont, 12, iTextSharp.text.Font.BOLD));
            chunk.SetUnderline(1, -2);
            document.Add(chunk);
            document.Add(new Paragraph("\r"));
            iTextSharp.text.Table table = new iTextSharp.text.Table(4, 5);
            table.Cellspacing = 0;
            table.Cellpadding = 2;
            int[] widthsGeneral = { 88, 102, 90, 40 };
            table.SetWidths(widthsGeneral);
            table.Width = 100;
            table.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_2_fileName"), Boldfont));
            // The file-name cell shows the entry's GetFileName.
            table.AddCell(new Phrase(ReportList[i].GetFileName, font));
            table.AddCell(new Phrase("", Boldfont));
            table.AddCell(new Phrase("", font));
            table.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_2_image_date"), Boldfont));


            // The entry's GetPictureTime needs the same 19-character yyyy-MM-dd HH:mm:ss layout,
            // or Substring throws.
            table.AddCell(new Phrase(ReportList[i].GetPictureTime.Substring(0, 10), font));
            table.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_2_emiss"), Boldfont));
            // The entry's emissivity, ambient, reflected and distance values are strings printed
            // as stored. Humidity, also stored, only gets a "%".
            table.AddCell(new Phrase((ReportList[i].emiss), font));
            table.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_2_image_time"), Boldfont));
            table.AddCell(new Phrase(ReportList[i].GetPictureTime.Substring(11, 8), font));
            table.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_2_env"), Boldfont));
            table.AddCell(new Phrase(ReportList[i].envTemp, font));
            table.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_2_max_temp"), Boldfont));

            // The entry's maximum, minimum and average are numbers formatted to one decimal,
            // followed by the control's shared _tempUnit.
            table.AddCell(new Phrase(ReportList[i].maxTemp.ToString("F1") + _tempUnit, font));
            table.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_2_ref"), Boldfont));
            table.AddCell(new Phrase(ReportList[i].reflecTemp, font));
            table.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_2_min_temp"), Boldfont));
            table.AddCell(new Phrase(ReportList[i].minTemp.ToString("F1") + _tempUnit, font));
            table.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_2_hum"), Boldfont));
            table.AddCell(new Phrase(ReportList[i].humid + "%", font));
            table.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reprotPage_3_AVE_temp"), Boldfont));
            table.AddCell(new Phrase(ReportList[i].AverageTemp.ToString("F1") + _tempUnit, font));
            table.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_2_dist"), Boldfont));
            table.AddCell(new Phrase(ReportList[i].dist, font));

            document.Add(table);
            Phrase p7 = new Phrase();
            document.Add(new Paragraph("\r\n", font));
            p7.Add(new Chunk(PCIRMeter.LangSub.thisLangString("reportPage_description"), highlightFont));
            document.Add(p7);
            document.Add(new Paragraph("\r", font));
            // The description comes from the entry's desc, not from projectDis.
            pr = new Paragraph(ReportList[i].desc, font);
            document.Add(pr);
            pr.Clear();
            Paragraph paragraph = new Paragraph();
            Chunk chunk1 = new Chunk(PCIRMeter.LangSub.thisLangString("reportPage_ad_any"), new Font(baseFont, 12, iTextSharp.text.Font.BOLD));
            chunk1.SetUnderline(1, -2);
            paragraph.Add(chunk1);
            document.Add(paragraph);
            float x = 0.9f;
            Bitmap bitmap = new Bitmap((int)(384 * x), (int)(288 * x));
            Graphics g = Graphics.FromImage(bitmap);
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            bitmap.SetResolution(96, 96);
            // The entry's DrawAllRectImages is drawn at the same 345 x 259 size.
            g.DrawImage(ReportList[i].DrawAllRectImages, 0, 0, (int)(384 * x), (int)(288 * x));
            Image staticRectImage = Image.GetInstance(ToPng(bitmap));
            bitmap.Dispose();
            g.Dispose();


            pr.Add(staticRectImage);
            document.Add(pr);
            pr.Clear();
            document.Add(new Paragraph("\n"));
            #region 打印点报表
            // The point table comes from the entry's list, but the Temperature and lengthSort
            // settings and the unit texts are the control's own, so they are the same for every
            // entry.
            if (ReportList[i].ReportList_PointList.Count > 0)
            {

                //加入添加点的数据
                string pointTitle = PCIRMeter.LangSub.thisLangString("reportPage_irImageDotAdany");
                Paragraph pointParagraph = new Paragraph(pointTitle, Boldfont);

                //添加文件表头
                document.Add(pointParagraph);
                // One row per point of this entry, plus the heading row.
                iTextSharp.text.Table table1 = new iTextSharp.text.Table(7, ReportList[i].ReportList_PointList.Count + 1);
                table1.Cellspacing = 0;
                table1.Cellpadding = 2;
                table1.DefaultHorizontalAlignment = Element.ALIGN_CENTER;
                int[] widthsHead1 = { 50, 130, 100, 130, 130, 100, 100 };
                table1.SetWidths(widthsHead1);
                table1.Width = 100;
                table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("irControl_sn"), font));
                table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_3_temp"), font));
                table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_3_emiss"), font));
                table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_3_ref"), font));
                table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_3_env"), font));
                table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_3_hum"), font));
                table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_3_dist"), font));


                for (int j = 0; j < ReportList[i].ReportList_PointList.Count; j++)
                {
                    table1.AddCell(new Phrase((j + 1) + "", font));
                    table1.AddCell(new Phrase(PublicCommand.TempCuv(ReportList[i].ReportList_PointList[j].temp, Temperature), font));
                    table1.AddCell(new Phrase((ReportList[i].ReportList_PointList[j].emiss) + "", font));
                    table1.AddCell(new Phrase(PublicCommand.TempCuv(ReportList[i].ReportList_PointList[j].reflec_temp, Temperature), font));
                    table1.AddCell(new Phrase(PublicCommand.TempCuv(ReportList[i].ReportList_PointList[j].env_temp, Temperature), font));
                    table1.AddCell(new Phrase((ReportList[i].ReportList_PointList[j].humid) * 100f + "%", font));
                    table1.AddCell(new Phrase(PublicCommand.LengthCuv(ReportList[i].ReportList_PointList[j].dist, lengthSort).ToString("F1") + _lengthUnit, font));
                }
                document.Add(table1);

            }
            #endregion
            #region 打印线报表
            // The line section reads the entry's ReportList_LineList and pairs lines in the same
            // way as the single-image builder.
            if (ReportList[i].ReportList_LineList.Count > 0)
            {
                if (ReportList[i].ReportList_LineList != null || ReportList[i].ReportList_LineList.Count > 0)
                {
                    document.NewPage();
                    string sectionTitle = PCIRMeter.LangSub.thisLangString("reportPage_irImageCurstAdany");
                    Paragraph p10 = new Paragraph("", Boldfont);
                    p10.Add(new Chunk(sectionTitle + "\r", p10.Font));
                    document.Add(p10);
                    p10.Clear();
                    iTextSharp.text.Table table1 = new iTextSharp.text.Table(9, 1);
                    table1.Cellspacing = 0;
                    table1.Cellpadding = 2;
                    table1.DefaultHorizontalAlignment = Element.ALIGN_CENTER;
                    int[] widthsHead2 = { 40, 70, 90, 85, 90, 115, 115, 90, 90 };
                    table1.SetWidths(widthsHead2);
                    table1.Width = 100;
                    table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("irControl_sn"), font));
                    table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reprotPage_3_AVE_temp"), font));
                    table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reprotPage_3_max_temp"), font));
                    table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_3_min_temp"), font));
                    table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_3_emiss"), font));
                    table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_3_ref"), font));
                    table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_3_env"), font));
                    table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_3_hum"), font));
                    table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_3_dist"), font));

                    // Pairs are handled as in the single-image builder: two lines per pass, with j
                    // advanced by two.
                    for (int j = 0; j <= ReportList[i].ReportList_LineList.Count - 1; j++)
                    {

                        for (int k = j; k <= j + 1; k++)
                        {
                            if (k != ReportList[i].ReportList_LineList.Count)
                            {
                                table1.AddCell(new Phrase("L" + ReportList[i].ReportList_LineList[k].id, font));
                                table1.AddCell(new Phrase(PublicCommand.TempCuv(ReportList[i].ReportList_LineList[k].average_temp, Temperature), font));
                                table1.AddCell(new Phrase(PublicCommand.TempCuv(ReportList[i].ReportList_LineList[k].max_temp, Temperature), font));
                                table1.AddCell(new Phrase(PublicCommand.TempCuv(ReportList[i].ReportList_LineList[k].min_temp, Temperature), font));
                                table1.AddCell(new Phrase((ReportList[i].ReportList_LineList[k].emiss) + "", font));
                                table1.AddCell(new Phrase(PublicCommand.TempCuv(ReportList[i].ReportList_LineList[k].reflec_temp, Temperature), font));
                                table1.AddCell(new Phrase(PublicCommand.TempCuv(ReportList[i].ReportList_LineList[k].env_temp, Temperature), font));
                                table1.AddCell(new Phrase((ReportList[i].ReportList_LineList[k].humid) * 100f + "%", font));
                                table1.AddCell(new Phrase(PublicCommand.LengthCuv(ReportList[i].ReportList_LineList[k].dist, lengthSort).ToString("F1") + _lengthUnit, font));

                                Bitmap bp1 = new Bitmap(330, 160);
                                Graphics gp = Graphics.FromImage(bp1);
                                gp.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                                // The entry's GetCharImage is indexed by position, so it must line
                                // up with the entry's line list.
                                gp.DrawImage(ReportList[i].GetCharImage[k], 0, 0, 330, 160);
                                Image bmpImg = Image.GetInstance(ToPng(bp1));
                                gp.Dispose();
                                bp1.Dispose();
                                bmpImg.Alignment = Image.ALIGN_LEFT;
                                p10.Add(bmpImg);
                            }
                        }
                        document.Add(table1);
                        document.Add(p10);
                        p10.Clear();
                        //在此处线表与图像隔开
                        table1 = new iTextSharp.text.Table(9, 1);
                        table1.Cellspacing = 0;
                        table1.Cellpadding = 2;
                        table1.DefaultHorizontalAlignment = Element.ALIGN_CENTER;
                        table1.SetWidths(widthsHead2);
                        table1.Width = 100;
                        j++;
                        // Uses the same six-line page rule, counted within this entry's lines.
                        if (j % 3 == 2 && j < ReportList[i].ReportList_LineList.Count - 1)
                        {
                            document.NewPage();
                        }
                        else if (j != ReportList[i].ReportList_LineList.Count - 1)
                        {
                            document.Add(new Paragraph("\r", font));
                        }

                    }
                }
            }
            #endregion
            #region 打印面报表
            // The area section for the entry, in the same layout as the single-image builder.
            if (ReportList[i].ReportList_RectList.Count > 0)
            {
                if (ReportList[i].ReportList_RectList != null || ReportList[i].ReportList_RectList.Count > 0)
                {
                    document.NewPage();
                    string sectionTitle = PCIRMeter.LangSub.thisLangString("reportPage_irImageRectAdany");
                    Paragraph p10 = new Paragraph("", Boldfont);
                    p10.Add(new Chunk(sectionTitle + "\r", p10.Font));
                    document.Add(p10);
                    p10.Clear();
                    iTextSharp.text.Table table1 = new iTextSharp.text.Table(9, 1);
                    table1.Cellspacing = 0;
                    table1.Cellpadding = 2;
                    table1.DefaultHorizontalAlignment = Element.ALIGN_CENTER;
                    int[] widthsHead2 = { 40, 70, 90, 85, 90, 115, 115, 90, 90 };
                    table1.SetWidths(widthsHead2);
                    table1.Width = 100;
                    table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("irControl_sn"), font));
                    table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reprotPage_3_AVE_temp"), font));
                    table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reprotPage_3_max_temp"), font));
                    table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_3_min_temp"), font));
                    table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_3_emiss"), font));
                    table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_3_ref"), font));
                    table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_3_env"), font));
                    table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_3_hum"), font));
                    table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_3_dist"), font));

                    for (int j = 0; j <= ReportList[i].ReportList_RectList.Count - 1; j++)
                    {

                        for (int k = j; k <= j + 1; k++)
                        {
                            if (k != ReportList[i].ReportList_RectList.Count)
                            {

                                // Area ids are printed one higher, so id 0 shows as "R1".
                                table1.AddCell(new Phrase("R" + (ReportList[i].ReportList_RectList[k].id + 1), font));
                                table1.AddCell(new Phrase(PublicCommand.TempCuv(ReportList[i].ReportList_RectList[k].average_temp, Temperature), font));
                                table1.AddCell(new Phrase(PublicCommand.TempCuv(ReportList[i].ReportList_RectList[k].max_temp, Temperature), font));
                                table1.AddCell(new Phrase(PublicCommand.TempCuv(ReportList[i].ReportList_RectList[k].min_temp, Temperature), font));
                                table1.AddCell(new Phrase((ReportList[i].ReportList_RectList[k].emiss) + "", font));
                                table1.AddCell(new Phrase(PublicCommand.TempCuv(ReportList[i].ReportList_RectList[k].reflec_temp, Temperature), font));
                                table1.AddCell(new Phrase(PublicCommand.TempCuv(ReportList[i].ReportList_RectList[k].env_temp, Temperature), font));
                                table1.AddCell(new Phrase((ReportList[i].ReportList_RectList[k].humid) * 100f + "%", font));
                                table1.AddCell(new Phrase(PublicCommand.LengthCuv(ReportList[i].ReportList_RectList[k].dist, lengthSort).ToString("F1") + _lengthUnit, font));

                                Bitmap bp1 = new Bitmap(330, 160);
                                Graphics gp = Graphics.FromImage(bp1);
                                gp.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                                // The entry's GetBackedImage must hold one image per area, in list
                                // order.
                                gp.DrawImage(ReportList[i].GetBackedImage[k], 0, 0, 330, 160);
                                Image bmpImg = Image.GetInstance(ToPng(bp1));
                                bmpImg.Alignment = Image.ALIGN_LEFT;
                                p10.Add(bmpImg);
                            }
                        }
                        document.Add(table1);
                        document.Add(p10);
                        p10.Clear();
                        //在此处线rect表与图像隔开
                        table1 = new iTextSharp.text.Table(9, 1);
                        table1.Cellspacing = 0;
                        table1.Cellpadding = 2;
                        table1.DefaultHorizontalAlignment = Element.ALIGN_CENTER;
                        table1.SetWidths(widthsHead2);

                        table1.Width = 100;
                        j++;
                        // On a new page, a blank line comes first; otherwise every pass ends with
                        // a short break.
                        if (j % 3 == 2 && j < ReportList[i].ReportList_RectList.Count - 1)
                        {
                            document.NewPage();
                            document.Add(new Paragraph("\n", font));
                        }
                        else
                        {
                            document.Add(new Paragraph("\r", font));
                        }

                    }
                }
            }
            #endregion
            // Returns the emptied paragraph so that the next entry reuses it.
            return pr;
        }

        #endregion
        #region 创建RTF文件
        /// <summary>
        /// PNG bytes of a bitmap, the form in which iTextSharp takes it.
        /// </summary>
        private static byte[] ToPng(System.Drawing.Image image)
        {
            // ToArray copies the stream's contents, so the array stays valid after the using block
            // disposes the stream.
            using (MemoryStream stream = new MemoryStream())
            {
                image.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                return stream.ToArray();
            }
        }

        /// <summary>
        /// Read once, when the class is first used. Tupian looks for pictures in the Text subfolder
        /// of this path.
        /// </summary>
        private static string startupPath = System.Windows.Forms.Application.StartupPath;

        //RTF文件
        private bool RtfFileVersionTwo(string path, bool isFileList)
        {
            // An A4 page with 50-point margins on every side. The method returns false only when
            // the output file or RTF writer cannot be created, and FileMode.Create replaces an
            // existing file. Exceptions raised later while the document is built are not caught
            // here.
            Document document = new Document(PageSize.A4, 50, 50, 50, 50);
            // Reads the "CreateFailure", "Prompt" and "Company" strings from the resources
            // compiled for UserReportPage, in the current UI culture.
            ResourceManager resources = new ResourceManager(this.GetType());

            try
            {
                RtfWriter2.GetInstance(document, new FileStream(path, FileMode.Create));
            }
            catch (Exception ex)
            {

                MessageBox.Show(resources.GetString("CreateFailure") + "\r\n" + ex.Message, resources.GetString("Prompt"));
                return false;
            }
            string fontPath = "";
            Font headFont, textFont, underlineFont;
            BaseFont baseChinese;
            // Chinese output uses SimHei from the Windows fonts folder, or the copy under
            // Resources\Fonts beside the program if that file is absent; other languages use
            // Arial. IDENTITY_H selects horizontal Unicode encoding, and NOT_EMBEDDED leaves the
            // font out of the file.
            if (PCIRMeter.LangSub.THIS_LANG == LANGTYPE.LANG_CN)
            {
                fontPath = Environment.GetEnvironmentVariable("WINDIR") + "\\FONTS\\SIMHEI.TTF";
                if (!File.Exists(fontPath))
                {
                    //没有发现仿宋体宋体，则使用随库集成的黑体
                    fontPath = Application.StartupPath + "\\Resources\\Fonts\\simhei.ttf";
                }
                baseChinese = BaseFont.CreateFont(fontPath, BaseFont.IDENTITY_H, BaseFont.NOT_EMBEDDED);
                // Chinese sizes are 10-point body text, 18-point section headings and 12-point
                // subheadings.
                headFont = new Font(baseChinese, 10);
                textFont = new Font(baseChinese, 18);
                underlineFont = new Font(baseChinese, 12);
            }
            else
            {
                fontPath = Environment.GetEnvironmentVariable("WINDIR") + "\\FONTS\\ARIAL.TTF";
                baseChinese = BaseFont.CreateFont(fontPath, BaseFont.IDENTITY_H, BaseFont.NOT_EMBEDDED);
                // For other languages, the RTF body text is 12 point, where the PDF export uses
                // 10.
                headFont = new Font(baseChinese, 12);

                string urlString = System.Environment.GetEnvironmentVariable("WINDIR") + "\\FONTS\\ARIAL.TTF";
                // A second BaseFont, loaded from the same Arial file, backs the heading and
                // subheading fonts.
                BaseFont baseFont = BaseFont.CreateFont(urlString, BaseFont.IDENTITY_H, BaseFont.NOT_EMBEDDED);

                textFont = new Font(baseFont, 18);
                underlineFont = new Font(baseFont, 12);
            }

            // A bold 12-point font for table labels and captions, passed to the section builders
            // as Boldfont.
            Font highlightFont = new Font(baseChinese, 12, iTextSharp.text.Font.BOLD);

            #region 角头
            // The page header is a borderless row of three cells (date, title and logo) with
            // widths 10:20:10, that is 25%, 50% and 25%.
            iTextSharp.text.Table table = new iTextSharp.text.Table(3, 1);
            table.Border = 0;
            table.Cellspacing = 0;
            table.Cellpadding = 0;
            table.Width = 100;
            int[] Txtwidths = { 10, 20, 10 };
            table.SetWidths(Txtwidths);

            // The date cell starts out empty, so in grouped mode with an empty ReportList it stays
            // blank.
            Cell cell = new Cell();
            if (isFileList)//判断是单选图片还是多选图片
            {
                if (ReportList != null && ReportList.Count > 0)
                {
                    // Grouped export takes the date of the first entry, in the 18-point heading
                    // font. Single export uses getPictureTime in bold 12 point.
                    cell = new Cell(new Phrase(ReportList[0].GetPictureTime.Substring(0, 10), textFont));
                }
            }
            else
            {
                cell = new Cell(new Phrase(getPictureTime.Substring(0, 10), new Font(baseChinese, 12, iTextSharp.text.Font.BOLD)));
            }
            //设置单元格表框是否可见
            cell.Border = 0;

            //设置单元格的宽度和水平排列方式
            cell.HorizontalAlignment = Cell.ALIGN_LEFT;

            //设置单元格的垂直排列方式
            cell.VerticalAlignment = Cell.ALIGN_TOP;
            table.AddCell(cell);
            //标题 

            Cell cell2 = new Cell(new Phrase(fileSaveName, new Font(baseChinese, 12, iTextSharp.text.Font.BOLD)));
            //设置单元格表框是否可见
            cell2.Border = 0;

            //设置单元格的宽度和水平排列方式
            cell2.HorizontalAlignment = (Cell.ALIGN_CENTER);

            //设置单元格的垂直排列方式
            cell2.VerticalAlignment = (Cell.ALIGN_TOP);
            // The title cell shows fileSaveName, which the save handler set to the chosen file
            // name up to its first dot.
            table.AddCell(cell2);

            //logo设计
            if (pictureBox_logo.Image != null)
            {
                // Logo fit: the height is capped at 30, and the width follows the aspect ratio,
                // capped at 100. For example, a 200 x 50 logo gives 200 * 30 / 50 = 120, which is
                // capped to 100, so it is drawn at 100 x 30. A logo of 30 x 30 or less keeps its
                // size.
                int logoHeight = 30;
                int logoWidth = 0;
                if (pictureBox_logo.Image.Width > 30 || pictureBox_logo.Image.Height > 30)
                {
                    if (pictureBox_logo.Image.Height < logoHeight)
                    {
                        logoHeight = pictureBox_logo.Image.Height;
                    }
                    logoWidth = (int)(((double)pictureBox_logo.Image.Width) * (((double)logoHeight) / ((double)pictureBox_logo.Image.Height)));
                    if (logoWidth > 100)
                    {
                        logoWidth = 100;
                    }
                }
                else
                {
                    logoWidth = pictureBox_logo.Image.Width;
                    logoHeight = pictureBox_logo.Image.Height;
                }
                // A logo set through the picker is already 100 x 30, so here it works out to 100 *
                // 30 / 30 = 100 and is copied at the same size.
                Bitmap bitmap = new Bitmap(100, 30);
                Graphics g = Graphics.FromImage(bitmap);
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                g.DrawImage(this.pictureBox_logo.Image, 0, 0, logoWidth, logoHeight);
               
                Image logoImage = Image.GetInstance(ToPng(bitmap));
                // The logo image is right-aligned inside its cell.
                logoImage.Alignment = (Image.ALIGN_RIGHT);
                bitmap.Dispose();
                g.Dispose();

                Cell cell1 = new Cell();
                cell1.Border = 0;
                cell1.HorizontalAlignment = (Cell.ALIGN_LEFT);
                cell1.VerticalAlignment = (Cell.ALIGN_TOP);
                cell1.Add(logoImage);
                table.AddCell(cell1);
            }
            else
            {
                // Without a logo, a cell of spaces keeps the three-column row complete.
                Cell cell1 = new Cell(new Phrase("                                       ", new Font(baseChinese, 16, iTextSharp.text.Font.BOLD)));
                cell1.Border = 0;
                cell1.HorizontalAlignment = (Cell.ALIGN_LEFT);
                cell1.VerticalAlignment = (Cell.ALIGN_TOP);
                table.AddCell(cell1);
            }
            Phrase headerPhrase = new Phrase();
            headerPhrase.Add(table);

            // This HeaderFooter header is assigned first. It is replaced a few lines below by an
            // RtfHeaderFooterGroup built from the same table.
            HeaderFooter headerDefault = new HeaderFooter(headerPhrase, false);
            headerDefault.Border = 0;
            document.Header = headerDefault;

            // The footer phrase is empty and numbered is true, so the footer shows only the page
            // number, centred and without a border.
            HeaderFooter footer = new HeaderFooter(new Phrase(""), true);
            footer.Border = 0;
            footer.Alignment = (Element.ALIGN_CENTER);
            document.Footer = footer;

            RtfHeaderFooterGroup headerFooter = new RtfHeaderFooterGroup();
            // DISPLAY_ALL_PAGES repeats the header table on every page, the first one included.
            headerFooter.SetHeaderFooter(new RtfHeaderFooter(table), RtfHeaderFooter.DISPLAY_ALL_PAGES);
            document.Header = headerFooter;
            #endregion



            // Header and footer are assigned before Open, so they are in place when the first page
            // begins.
            document.Open();
            document.Add(new Paragraph("\r"));
            //p2
            Paragraph p1 = new Paragraph();
            Phrase p2 = new Phrase();
            // TextBox.Text returns an empty string rather than null, so the centred 26-point title
            // is always added, even when it is empty.
            if (textBox_newReport.Text != null)
            {
                p2.Add(new Chunk(textBox_newReport.Text, new Font(baseChinese, 26, iTextSharp.text.Font.BOLD)));
                p1.SetAlignment("center");
            }
            else
            {
                p2.Add(new Chunk(""));
            }
            p1.Add(p2);

            document.Add(p1);
            document.Add(new Paragraph("\n"));

            //p3

            Paragraph p3_1 = new Paragraph();
            // An empty paragraph with 20 points of space before it serves as a spacer. The same
            // object is added again after the company table.
            p3_1.SpacingBefore = (20);
            document.Add(p3_1);
            // The company heading comes from this control's resource file, while the other
            // headings come from LangSub.
            Phrase p3 = new Phrase(resources.GetString("Company"), textFont);
            p3.Leading = (4);
            document.Add(p3);
            // Two columns, label and value, growing to five rows; widths 50:100 give the labels
            // one third.
            iTextSharp.text.Table t3 = new iTextSharp.text.Table(2, 3);
            t3.Cellspacing = 0;
            t3.Cellpadding = 2;
            t3.DefaultHorizontalAlignment = Element.ALIGN_CENTER;
            int[] widths3 = { 50, 100 };          
            t3.SetWidths(widths3);
            t3.Width = (100);
            // The labels are the on-screen label texts, so they follow whatever language
            // ApplyResource last applied.
            t3.AddCell(new Phrase(label_company.Text, headFont));
            t3.AddCell(new Phrase(textBox_company.Text, headFont));
            t3.AddCell(new Phrase(label_companyAddress.Text, headFont));
            t3.AddCell(new Phrase(textBox_companyAddress.Text, headFont));
            t3.AddCell(new Phrase(label_companyCity.Text, headFont));
            t3.AddCell(new Phrase(textBox_companyCity.Text, headFont));
            t3.AddCell(new Phrase(label_telephone.Text, headFont));
            t3.AddCell(new Phrase(textBox_telephone.Text, headFont));
            t3.AddCell(new Phrase(label_email.Text, headFont));
            t3.AddCell(new Phrase(textBox_email.Text, headFont));
            document.Add(t3);
            document.Add(p3_1);

            // The divider image is scaled to document.Right − 50 wide, at its own height. On A4,
            // which is 595 points wide, with a 50-point right margin, that is 545 − 50 = 495
            // points. The same Image object is added after each of the three tables.
            Image img2 = Image.GetInstance(ToPng(LibControls.Properties.Resources.line));
            img2.ScaleAbsolute(document.Right - 50f, img2.Height);//添加装饰用的横线图片，通过修改宽度自适应页面长度
            document.Add(img2);
            Phrase p4 = new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_Instrument"), textFont);
            p4.Leading = (4);
            document.Add(p4);

            // The instrument table lists manufacturer, model and serial number, taken from
            // metername, metertype and meterID.
            iTextSharp.text.Table t4 = new iTextSharp.text.Table(2, 3);
            t4.Cellspacing = 0;
            t4.Cellpadding = 2;
            t4.DefaultHorizontalAlignment = Element.ALIGN_CENTER;
            t4.SetWidths(widths3);
            t4.Width = (100);
            t4.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_manufacturer"), headFont));
            t4.AddCell(new Phrase(metername.Text, headFont));
            t4.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_model"), headFont));
            t4.AddCell(new Phrase(metertype.Text, headFont));
            t4.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_sNumber"), headFont));
            t4.AddCell(new Phrase(meterID.Text, headFont));
            document.Add(t4);
            Paragraph p3_2 = new Paragraph();
            p3_2.SpacingBefore = (20);
            document.Add(p3_2);
            document.Add(img2);


            Phrase p5 = new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_customInfo"), textFont);
            p5.Leading = (4);
            document.Add(p5);
            // The customer table has six label-and-value rows from the customer group.
            iTextSharp.text.Table t5 = new iTextSharp.text.Table(2, 3);
            t5.Cellspacing = 0;
            t5.Cellpadding = 2;
            t5.DefaultHorizontalAlignment = Element.ALIGN_CENTER;
            t5.SetWidths(widths3);
            t5.Width = (100);
            t5.AddCell(new Phrase(label_customerName.Text, headFont));
            t5.AddCell(new Phrase(textBox_name.Text, headFont));
            t5.AddCell(new Phrase(label_address.Text, headFont));
            t5.AddCell(new Phrase(textBox_address.Text, headFont));
            t5.AddCell(new Phrase(label_city.Text, headFont));
            t5.AddCell(new Phrase(textBox_city.Text, headFont));
            t5.AddCell(new Phrase(label_testName.Text, headFont));
            t5.AddCell(new Phrase(textBox_testName.Text, headFont));
            t5.AddCell(new Phrase(label1_testAddress.Text, headFont));
            t5.AddCell(new Phrase(textBox_testAddress.Text, headFont));
            t5.AddCell(new Phrase(label_testCity.Text, headFont));
            t5.AddCell(new Phrase(textBox_addressCity.Text, headFont));
            document.Add(t5);
            Paragraph p3_3 = new Paragraph();
            p3_3.SpacingBefore = (20);
            document.Add(p3_3);
            document.Add(img2);
            // An empty paragraph is added and then handed to the section builders, which reuse it
            // to carry images.
            Paragraph pr=new Paragraph();
            document.Add(pr);
            pr.Clear();
            // Grouped export writes one section per ReportList entry, each starting on a new page,
            // and with no entries it writes no section at all. Otherwise a single section is built
            // from this control's own fields.
            if (isFileList)
            {
                if (ReportList != null && ReportList.Count > 0)
                {
                    for (int i = 0; i < ReportList.Count; i++)
                    {
                        // The returned paragraph replaces pr, so the next entry continues with the
                        // builder's last paragraph.
                        pr = addIRImgAndData(document, headFont, underlineFont, baseChinese, highlightFont, pr, i);
                    }
                }
            }
            else
            {
                pr = addIRImgAndData(document, headFont, underlineFont, baseChinese, highlightFont, pr);
            }

            document.Add(new Paragraph("\r\n", headFont));
            Phrase p8 = new Phrase();

            // The summary heading and the text of the summary box close the document.
            p8.Add(new Chunk(PCIRMeter.LangSub.thisLangString("reportPage_Contents") + "\r\n", underlineFont));
            document.Add(p8);
            pr = new Paragraph(richTextBox_cLabel_summary.Text, headFont);
            document.Add(pr);
            pr.Clear();
            // Close writes out the remaining content and ends the file; true is returned only once
            // this point is reached.
            document.Close();
            return true;
        }


        //PDF文件
        private bool PdfFileVersionTwo(string path, bool isFileList)
        {
            // Follows the same flow as the RTF export, with PdfWriter. It returns false only when
            // the file or writer cannot be created. The header is the plain HeaderFooter and no
            // footer is set, so pages carry no page numbers.
            Document document = new Document(PageSize.A4, 50, 50, 50, 50);

            //资源文件中加载字符串以及图标
            ResourceManager resources = new ResourceManager(this.GetType());

            try
            {
                PdfWriter.GetInstance(document, new FileStream(path, FileMode.Create));
            }
            catch (Exception ex)
            {

                MessageBox.Show(resources.GetString("CreateFailure") + "\r\n" + ex.Message, resources.GetString("Prompt"));
                return false;
            }
            string fontPath = "";
            Font headFont, textFont, underlineFont;
            BaseFont baseFont;
            if (PCIRMeter.LangSub.THIS_LANG == LANGTYPE.LANG_CN)
            {
                // Font selection is the same as in the RTF export: SimHei with a local fallback
                // for Chinese, Arial otherwise.
                fontPath = Environment.GetEnvironmentVariable("WINDIR") + "\\FONTS\\SIMHEI.TTF";
                if (!File.Exists(fontPath))
                {
                    //没有发现仿宋体宋体，则使用随库集成的黑体
                    fontPath = Application.StartupPath + "\\Resources\\Fonts\\simhei.ttf";
                }
                baseFont = BaseFont.CreateFont(fontPath, BaseFont.IDENTITY_H, BaseFont.NOT_EMBEDDED);
                headFont = new Font(baseFont, 10);
                textFont = new Font(baseFont, 18);
                underlineFont = new Font(baseFont, 12);
            }
            else
            {
                fontPath = Environment.GetEnvironmentVariable("WINDIR") + "\\FONTS\\ARIAL.TTF";
                baseFont = BaseFont.CreateFont(fontPath, BaseFont.IDENTITY_H, BaseFont.NOT_EMBEDDED);

                // For other languages, the body text is 10 point, the same size as for Chinese.
                headFont = new Font(baseFont, 10);

                string urlString = Environment.GetEnvironmentVariable("WINDIR") + "\\FONTS\\ARIAL.TTF";
                // A second Arial BaseFont backs the 18-point heading and 12-point subheading
                // fonts.
                BaseFont baseFontText = BaseFont.CreateFont(urlString, BaseFont.IDENTITY_H, BaseFont.NOT_EMBEDDED);

                textFont = new Font(baseFontText, 18);
                underlineFont = new Font(baseFontText, 12);
            }
            Font highlightFont = new Font(baseFont, 12, iTextSharp.text.Font.BOLD);
            #region 角头
            iTextSharp.text.Table table = new iTextSharp.text.Table(3, 1);
            table.Border = 0;
            table.Cellspacing = 0;
            table.Cellpadding = 0;
            table.Width = 100;
            int[] Txtwidths = { 10, 20, 10 };
            table.SetWidths(Txtwidths);
            // The date cell stays empty when the export is grouped and ReportList has no entries.
            Cell cell = new Cell();
            if (isFileList)//判断是单选图片还是多选图片
            {
                if (ReportList != null && ReportList.Count > 0)
                {
                    cell = new Cell(new Phrase(ReportList[0].GetPictureTime.Substring(0, 10), textFont));
                }
            }
            else
            {
                // Single export prints the date in bold 10 point; grouped export uses the 18-point
                // heading font.
                cell = new Cell(new Phrase(getPictureTime.Substring(0, 10), new Font(baseFont, 10, iTextSharp.text.Font.BOLD)));
            }
            //设置单元格表框是否可见
            cell.Border = 0;
            //设置单元格的宽度和水平排列方式
            cell.HorizontalAlignment = Cell.ALIGN_LEFT;
            //设置单元格的垂直排列方式
            cell.VerticalAlignment = Cell.ALIGN_TOP;
            table.AddCell(cell);
            //标题 
            Cell cell2 = new Cell(new Phrase(fileSaveName, new Font(baseFont, 10, iTextSharp.text.Font.BOLD)));
            //设置单元格表框是否可见
            cell2.Border = 0;

            //设置单元格的宽度和水平排列方式
            cell2.HorizontalAlignment = (Cell.ALIGN_CENTER);

            //设置单元格的垂直排列方式
            cell2.VerticalAlignment = (Cell.ALIGN_TOP);
            // The middle cell carries fileSaveName in bold 10 point, centred.
            table.AddCell(cell2);

            //logo设计
            if (pictureBox_logo.Image != null)
            {
                // The logo is fitted by the same rule as in the RTF header: height at most 30,
                // width at most 100, on a 100 x 30 canvas.
                int logoHeight = 30;
                int logoWidth = 0;
                if (pictureBox_logo.Image.Width > 30 || pictureBox_logo.Image.Height > 30)
                {
                    if (pictureBox_logo.Image.Height < logoHeight)
                    {
                        logoHeight = pictureBox_logo.Image.Height;
                    }
                    logoWidth = (int)(((double)pictureBox_logo.Image.Width) * (((double)logoHeight) / ((double)pictureBox_logo.Image.Height)));
                    if (logoWidth > 100)
                    {
                        logoWidth = 100;
                    }
                }
                else
                {
                    logoWidth = pictureBox_logo.Image.Width;
                    logoHeight = pictureBox_logo.Image.Height;
                }
                Bitmap bitmap = new Bitmap(100, 30);
                Graphics g = Graphics.FromImage(bitmap);
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                g.DrawImage(this.pictureBox_logo.Image, 0, 0, logoWidth, logoHeight);
                Image logoImage = Image.GetInstance(ToPng(bitmap));
                // The logo is right-aligned within its cell, as in the RTF header.
                logoImage.Alignment = (Image.ALIGN_RIGHT);
                bitmap.Dispose();
                g.Dispose();
                Cell cell1 = new Cell();
                cell1.Border = 0;
                cell1.HorizontalAlignment = (Cell.ALIGN_LEFT);
                cell1.VerticalAlignment = (Cell.ALIGN_TOP);
                cell1.Add(logoImage);
                table.AddCell(cell1);
            }
            else
            {
                // Spaces fill the logo cell so the header row keeps three cells.
                Cell cell1 = new Cell(new Phrase("                                       ", new Font(baseFont, 16, iTextSharp.text.Font.BOLD)));
                cell1.Border = 0;
                cell1.HorizontalAlignment = (Cell.ALIGN_LEFT);
                cell1.VerticalAlignment = (Cell.ALIGN_TOP);
                table.AddCell(cell1);
            }
            Phrase headerPhrase = new Phrase();
            headerPhrase.Add(table);
            // The header is not numbered, and it is assigned before Open so the first page carries
            // it.
            HeaderFooter headerDefault = new HeaderFooter(headerPhrase, false);
            headerDefault.Border = 0;
            document.Header = headerDefault;
            #endregion
            document.Open();
            // A line break opens the first page, ahead of the title.
            document.Add(new Paragraph("\n\r"));
            //p2
            Paragraph p1 = new Paragraph();

            Phrase p2 = new Phrase();
            // Text is never null, so the 26-point centred title is added even when it is empty.
            if (textBox_newReport.Text != null)
            {
                p2.Add(new Chunk(textBox_newReport.Text, new Font(baseFont, 26, iTextSharp.text.Font.BOLD)));
                p1.SetAlignment("center");
            }
            else
            {
                p2.Add(new Chunk(""));
            }
            p1.Add(p2);

            document.Add(p1);
            document.Add(new Paragraph("\n"));

            //p3
            Paragraph p3_1 = new Paragraph();
            // The spacer paragraph is added again after the company table.
            p3_1.SpacingBefore = (20);
            document.Add(p3_1);
            Phrase p3 = new Phrase(resources.GetString("Company"), textFont);
            p3.Leading = (4);
            document.Add(p3);
            iTextSharp.text.Table t3 = new iTextSharp.text.Table(2, 3);
            t3.Cellspacing = 0;
            t3.Cellpadding = 2;
            t3.DefaultHorizontalAlignment = Element.ALIGN_CENTER;
            int[] widths3 = { 50, 100 };          
            t3.SetWidths(widths3);
            t3.Width = (100);
            t3.AddCell(new Phrase(label_company.Text, headFont));
            t3.AddCell(new Phrase(textBox_company.Text, headFont));
            t3.AddCell(new Phrase(label_companyAddress.Text, headFont));
            t3.AddCell(new Phrase(textBox_companyAddress.Text, headFont));
            t3.AddCell(new Phrase(label_companyCity.Text, headFont));
            t3.AddCell(new Phrase(textBox_companyCity.Text, headFont));
            t3.AddCell(new Phrase(label_telephone.Text, headFont));
            t3.AddCell(new Phrase(textBox_telephone.Text, headFont));
            t3.AddCell(new Phrase(label_email.Text, headFont));
            t3.AddCell(new Phrase(textBox_email.Text, headFont));
            document.Add(t3);
            document.Add(p3_1);
            // The divider is scaled to document.Right − 50, which is 495 points on A4 with these
            // margins, and is repeated after each table.
            Image img2 = Image.GetInstance(ToPng(LibControls.Properties.Resources.line));
            img2.ScaleAbsolute(document.Right - 50f, img2.Height);//添加装饰用的横线图片，通过修改宽度自适应页面长度
            document.Add(img2);
            Phrase p4 = new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_Instrument"), textFont);
            p4.Leading = (4);
            document.Add(p4);

            iTextSharp.text.Table t4 = new iTextSharp.text.Table(2, 3);
            t4.Cellspacing = 0;
            t4.Cellpadding = 2;
            t4.DefaultHorizontalAlignment = Element.ALIGN_CENTER;
            t4.SetWidths(widths3);
            t4.Width = (100);
            t4.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_manufacturer"), headFont));
            t4.AddCell(new Phrase(metername.Text, headFont));
            t4.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_model"), headFont));
            t4.AddCell(new Phrase(metertype.Text, headFont));
            t4.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_sNumber"), headFont));
            t4.AddCell(new Phrase(meterID.Text, headFont));
            document.Add(t4);
            Paragraph p3_2 = new Paragraph();
            p3_2.SpacingBefore = (20);
            document.Add(p3_2);
            document.Add(img2);


            Phrase p5 = new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_customInfo"), textFont);
            p5.Leading = (4);
            document.Add(p5);
            iTextSharp.text.Table t5 = new iTextSharp.text.Table(2, 3);
            t5.Cellspacing = 0;
            t5.Cellpadding = 2;
            t5.DefaultHorizontalAlignment = Element.ALIGN_CENTER;
            t5.SetWidths(widths3);
            t5.Width = (100);
            t5.AddCell(new Phrase(label_customerName.Text, headFont));
            t5.AddCell(new Phrase(textBox_name.Text, headFont));
            t5.AddCell(new Phrase(label_address.Text, headFont));
            t5.AddCell(new Phrase(textBox_address.Text, headFont));
            t5.AddCell(new Phrase(label_city.Text, headFont));
            t5.AddCell(new Phrase(textBox_city.Text, headFont));
            t5.AddCell(new Phrase(label_testName.Text, headFont));
            t5.AddCell(new Phrase(textBox_testName.Text, headFont));
            t5.AddCell(new Phrase(label1_testAddress.Text, headFont));
            t5.AddCell(new Phrase(textBox_testAddress.Text, headFont));
            t5.AddCell(new Phrase(label_testCity.Text, headFont));
            t5.AddCell(new Phrase(textBox_addressCity.Text, headFont));

            document.Add(t5);
            Paragraph p3_3 = new Paragraph();
            p3_3.SpacingBefore = (20);
            document.Add(p3_3);
            document.Add(img2);
            // SpacingAfter is set to 0 on the paragraph that the section builders will reuse.
            Paragraph pr = new Paragraph();
            pr.SpacingAfter = 0;
            document.Add(pr);
            pr.Clear();
            // Grouped export writes one section per entry; otherwise it writes a single section
            // from the control's fields.
            if (isFileList)
            {
                if (ReportList != null && ReportList.Count > 0)
                {
                    for (int i = 0; i < ReportList.Count; i++)
                    {
                        pr = addIRImgAndDataPdf(document, headFont, underlineFont, baseFont, highlightFont, pr, i);
                    }
                }
            }
            else
            {
                pr = addIRImgAndDataPdf(document, headFont, underlineFont, baseFont, highlightFont, pr);
            }

            Phrase p8 = new Phrase();
            // The summary follows the last section directly, without the extra blank paragraph the
            // RTF export inserts.
            p8.Add(new Chunk(PCIRMeter.LangSub.thisLangString("reportPage_Contents") + "\r\n", underlineFont));
            document.Add(p8);
            pr = new Paragraph(richTextBox_cLabel_summary.Text, headFont);
            document.Add(pr);
            pr.Clear();
            // Closing the document writes the PDF and ends the file.
            document.Close();
            return true;
        }

        /// <summary>
        /// Builds one PDF section from this control's fields, in the same order as the RTF builder
        /// but at smaller sizes. The analysis part starts on a new page, and the line and area
        /// charts are combined into one bitmap per pair.
        /// </summary>
        private Paragraph addIRImgAndDataPdf(Document document, Font font, Font highlightFont, BaseFont baseFont, Font Boldfont, Paragraph pr)
        {
            //换页
            document.NewPage();
            document.Add(new Paragraph("\n"));
            #region 插入红外图片
            Image img = null;
            // The composite is 504 x 173. The infrared image goes into x 0 to 230, the colour bar
            // is 40 wide at x 230 from y 12 to 162, and the visible image goes into x 274 to 504
            // (274 + 230 = 504).
            Bitmap mainImg = new Bitmap(504, 173);
            System.Drawing.Graphics imgpic = System.Drawing.Graphics.FromImage(mainImg);
            imgpic.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            // Unlike the RTF builder, the infrared image is scaled to fit 230 x 173 instead of
            // being clipped.
            imgpic.DrawImage(this.mainImage, new Rectangle(0, 0, 230, 173));
            // The bar labels use Arial, chosen by family name, at 7 point. The maximum sits at y 0
            // and the minimum at y 163, just below the end of the bar at 162.
            System.Drawing.FontFamily fontFamilyly = new System.Drawing.FontFamily("Arial");
            System.Drawing.Font calibratorFont = new System.Drawing.Font(fontFamilyly, 7, System.Drawing.FontStyle.Regular);
            imgpic.DrawString(this.selectColorImageMaxTemp,calibratorFont, new System.Drawing.SolidBrush(System.Drawing.Color.Black), 230f, 0f);
            imgpic.DrawImage(this.getSelectColorImage,230, 12, 40, 150);
            imgpic.DrawString(this.selectColorImageMinTemp,calibratorFont, new System.Drawing.SolidBrush(System.Drawing.Color.Black), 230f, 163f);
            // The visible half is drawn only when visiImage is set.
            if (this.visiImage != null)
            {
                imgpic.DrawImage(this.visiImage, new Rectangle(274, 0, 230, 173));
            }

            // The composite becomes PNG bytes before the canvas and its Graphics are disposed.
            img = Image.GetInstance(ToPng(mainImg));
            imgpic.Dispose();
            mainImg.Dispose();
            pr.Add(img);
            document.Add(pr);
            pr.Clear();
            iTextSharp.text.Table ht = new iTextSharp.text.Table(2);
            ht.BorderWidth = 0;
            ht.Width = 100;
            ht.Padding = 0;
            ht.Spacing = -20;
            ht.DefaultCellBorderWidth = 0;
            ht.DefaultCellBorder = iTextSharp.text.Rectangle.NO_BORDER;
            ht.DefaultHorizontalAlignment = iTextSharp.text.Rectangle.ALIGN_CENTER;
            ht.DefaultVerticalAlignment = iTextSharp.text.Rectangle.ALIGN_TOP;
            ht.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_irImage"), Boldfont));
            ht.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_viImage"), Boldfont));
            document.Add(ht);
            
            // As in the RTF builder, the test is on VisualImages, while the picture comes from
            // Tupian via GetFileName.
            if (this.VisualImages != null)
            {
                document.Add(new Paragraph("\n"));
                Bitmap bp = new Bitmap(280, 210);
                Graphics gp = Graphics.FromImage(bp);
                gp.DrawImage(Tupian(this.GetFileName), new Rectangle(0, 0, 280, 210));
                // The bitmap Tupian loaded is disposed once it has been drawn.
                imageURL.Dispose();
                Image singleVisualImage = Image.GetInstance(ToPng(bp));
                singleVisualImage.Alignment = Image.ALIGN_CENTER;
                pr.Add(singleVisualImage);
                document.Add(pr);
                pr.Clear();
                Paragraph paragraph1 = new Paragraph(PCIRMeter.LangSub.thisLangString("reportPage_irImage") + " & " + PCIRMeter.LangSub.thisLangString("reportPage_viImage"), Boldfont);
                paragraph1.Alignment = Element.ALIGN_CENTER;
                document.Add(pr);
                document.Add(paragraph1);
                pr.Clear();
                document.Add(new Paragraph("\n"));
            }

            #endregion
            Chunk deviceDescChunk = new Chunk(deviceDesc, highlightFont);
            document.Add(deviceDescChunk);
            document.Add(new Paragraph("\n"));
            Chunk chunk = new Chunk(LangSub.thisLangString("reportPage_gen_info"), new Font(baseFont, 12, iTextSharp.text.Font.BOLD));
            chunk.SetUnderline(1, -2);
            document.Add(chunk);
            iTextSharp.text.Table table = new iTextSharp.text.Table(4, 5);
            table.Cellspacing = 0;
            table.Cellpadding = 2;
            // The same 24-cell general table as in the RTF builder, with widths 80:100:90:60 out
            // of 330.
            int[] widthsGeneral = { 80, 100, 90, 60 };
            table.SetWidths(widthsGeneral);
            table.Width = 100;
            table.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_2_fileName"), Boldfont));
            table.AddCell(new Phrase(getFileName, font));
            table.AddCell(new Phrase("", Boldfont));
            table.AddCell(new Phrase("", font));
            table.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_2_image_date"), Boldfont));



            // getPictureTime needs the 19-character yyyy-MM-dd HH:mm:ss layout for both Substring
            // calls.
            table.AddCell(new Phrase(getPictureTime.Substring(0, 10), font));
            table.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_2_emiss"), Boldfont));
            table.AddCell(new Phrase(emissPara, font));
            table.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_2_image_time"), Boldfont));
            table.AddCell(new Phrase(getPictureTime.Substring(11, 8), font));
            table.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_2_env"), Boldfont));
            table.AddCell(new Phrase(envTempPara, font));
            table.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_2_max_temp"), Boldfont));

            table.AddCell(new Phrase((maxImgTemperature).ToString("F1") + _tempUnit, font));
            table.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_2_ref"), Boldfont));
            table.AddCell(new Phrase(reflecTempPara, font));
            table.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_2_min_temp"), Boldfont));
            table.AddCell(new Phrase((minImgTemperature).ToString("F1") + _tempUnit, font));
            table.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_2_hum"), Boldfont));
            table.AddCell(new Phrase(humidPara + "%", font));
            table.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reprotPage_3_AVE_temp"), Boldfont));
            table.AddCell(new Phrase((averageTemperature).ToString("F1") + _tempUnit, font));
            table.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_2_dist"), Boldfont));
            table.AddCell(new Phrase(distPara, font));

            document.Add(table);
            Phrase p7 = new Phrase();
            p7.Add(new Chunk(PCIRMeter.LangSub.thisLangString("reportPage_description"), highlightFont));
            document.Add(p7);
            // pr is replaced by the description paragraph; its emptied object is reused below and
            // returned.
            pr = new Paragraph(projectDis.Text, font);
            document.Add(pr);
            pr.Clear();
            // The analysis heading and image start on a new page.
            document.NewPage();
            Paragraph paragraph = new Paragraph();
            Chunk chunk1 = new Chunk(PCIRMeter.LangSub.thisLangString("reportPage_ad_any"), new Font(baseFont, 12, iTextSharp.text.Font.BOLD));
            chunk1.SetUnderline(1, -2);
            paragraph.Add(chunk1);
            document.Add(paragraph);
            document.Add(new Paragraph("\n"));
            // The analysis image is drawn at 230 x 172 and marked as 96 dpi.
            int x = 230;
            int y = 172;
            Bitmap bitmap = new Bitmap(x, y);
            Graphics g = Graphics.FromImage(bitmap);
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            bitmap.SetResolution(96, 96);
            g.DrawImage(this.drawAllRectImages, 0, 0, x, y);
            Image staticRectImage = Image.GetInstance(ToPng(bitmap));
            bitmap.Dispose();
            g.Dispose();
            pr.Add(staticRectImage);
            document.Add(pr);
            
            pr.Clear();
            #region 打印点报表
            // The point table appears only when points exist, uses cell padding 1, and is followed
            // by a new page.
            if (ListPointData.Count > 0)
            {

                //加入添加点的数据
                string pointTitle = PCIRMeter.LangSub.thisLangString("reportPage_irImageDotAdany");
                Paragraph pointParagraph = new Paragraph(pointTitle, Boldfont);

                //添加文件表头
                document.Add(pointParagraph);
                iTextSharp.text.Table table1 = new iTextSharp.text.Table(7, ListPointData.Count + 1);
                table1.Cellspacing = 0;
                table1.Cellpadding = 1;
                table1.DefaultHorizontalAlignment = Element.ALIGN_CENTER;
                int[] widthsHead1 = { 50, 130, 100, 130, 130, 100, 100 };
                table1.SetWidths(widthsHead1);
                table1.Width = 100;
                table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("irControl_sn"), font));
                table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_3_temp"), font));
                table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_3_emiss"), font));
                table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_3_ref"), font));
                table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_3_env"), font));
                table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_3_hum"), font));
                table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_3_dist"), font));


                for (int j = 0; j < ListPointData.Count; j++)
                {
                    table1.AddCell(new Phrase((j + 1) + "", font));
                    table1.AddCell(new Phrase(PublicCommand.TempCuv(ListPointData[j].temp, Temperature), font));
                    table1.AddCell(new Phrase((ListPointData[j].emiss) + "", font));
                    table1.AddCell(new Phrase(PublicCommand.TempCuv(ListPointData[j].reflec_temp, Temperature), font));
                    table1.AddCell(new Phrase(PublicCommand.TempCuv(ListPointData[j].env_temp, Temperature), font));
                    table1.AddCell(new Phrase((ListPointData[j].humid) * 100f + "%", font));
                    table1.AddCell(new Phrase(PublicCommand.LengthCuv(ListPointData[j].dist, lengthSort).ToString("F1") + _lengthUnit, font));
                }
                document.Add(table1);
                // This break puts the line section on a fresh page when points were printed.
                document.NewPage();

            }
            #endregion
            #region 打印线报表
            // The line section adds no page break before its title; it relies on the break after
            // the point table, or on the analysis page when there are no points.
            if (ListLineData.Count > 0)
            {
                if (ListLineData != null || ListLineData.Count > 0)
                {
                    string sectionTitle = PCIRMeter.LangSub.thisLangString("reportPage_irImageCurstAdany");
                    Paragraph p10 = new Paragraph("", Boldfont);
                    p10.Add(new Chunk(sectionTitle + "\r", p10.Font));
                    document.Add(p10);
                    p10.Clear();
                    iTextSharp.text.Table table1 = new iTextSharp.text.Table(9, 1);
                    table1.Cellspacing = 0;
                    // The first table uses padding 1, while the replacement tables further down
                    // use 2.
                    table1.Cellpadding = 1;
                    table1.DefaultHorizontalAlignment = Element.ALIGN_CENTER;
                    int[] widthsHead2 = { 40, 70, 90, 85, 90, 115, 115, 90, 90 };
                    table1.SetWidths(widthsHead2);
                    table1.Width = 100;
                    table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("irControl_sn"), font));
                    table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reprotPage_3_AVE_temp"), font));
                    table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reprotPage_3_max_temp"), font));
                    table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_3_min_temp"), font));
                    table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_3_emiss"), font));
                    table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_3_ref"), font));
                    table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_3_env"), font));
                    table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_3_hum"), font));
                    table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_3_dist"), font));

                    for (int j = 0; j <= ListLineData.Count - 1; j++)
                    {
                        // number counts the lines drawn in this pass, so the first goes into the
                        // left slot and the second into the right.
                        int number=0;
                        // Each pair gets one 505 x 120 bitmap with two 250 x 120 slots at x 0 and
                        // x 250. The last 5 pixels stay empty, and a lone final line leaves the
                        // right slot empty.
                        Bitmap bp1 = new Bitmap(505, 120);
                        Graphics gp = Graphics.FromImage(bp1);
                        gp.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                        for (int k = j; k <= j + 1; k++)
                        {
                            if (k != ListLineData.Count)
                            {
                                table1.AddCell(new Phrase("L" + ListLineData[k].id, font));
                                table1.AddCell(new Phrase(PublicCommand.TempCuv(ListLineData[k].average_temp, Temperature), font));
                                table1.AddCell(new Phrase(PublicCommand.TempCuv(ListLineData[k].max_temp, Temperature), font));
                                table1.AddCell(new Phrase(PublicCommand.TempCuv(ListLineData[k].min_temp, Temperature), font));
                                table1.AddCell(new Phrase((ListLineData[k].emiss) + "", font));
                                table1.AddCell(new Phrase(PublicCommand.TempCuv(ListLineData[k].reflec_temp, Temperature), font));
                                table1.AddCell(new Phrase(PublicCommand.TempCuv(ListLineData[k].env_temp, Temperature), font));
                                table1.AddCell(new Phrase((ListLineData[k].humid) * 100f + "%", font));
                                table1.AddCell(new Phrase(PublicCommand.LengthCuv(ListLineData[k].dist, lengthSort).ToString("F1") + _lengthUnit, font));
                               
                                if (number==0)
                                {
                                    // GetCharImage is indexed by list position and must line up
                                    // with ListLineData.
                                    gp.DrawImage(GetCharImage[k], 0, 0, 250, 120);
                                }
                                else
                                {
                                    gp.DrawImage(GetCharImage[k], 250, 0, 250, 120);
                                }
                                number++;
                            }
                        }

                        // The pair bitmap becomes PNG bytes, and both it and its Graphics are
                        // disposed.
                        Image bmpImg = Image.GetInstance(ToPng(bp1));
                        gp.Dispose();
                        bp1.Dispose();
                        p10.Add(bmpImg);

                        document.Add(table1);
                        document.Add(p10);
                        p10.Clear();
                        //在此处线表与图像隔开
                        table1 = new iTextSharp.text.Table(9, 1);
                        table1.Cellspacing = 0;
                        table1.Cellpadding = 2;
                        table1.DefaultHorizontalAlignment = Element.ALIGN_CENTER;
                        table1.SetWidths(widthsHead2);
                        table1.Width = 100;
                        j++;
                        // A new page follows every six lines when more remain, as in the RTF
                        // builder; otherwise there is a short break, unless j is the last index.
                        if (j % 3 == 2 && j < ListLineData.Count - 1)
                        {
                            document.NewPage();
                        }
                        else if (j != ListLineData.Count - 1)
                        {
                            document.Add(new Paragraph("\r", font));
                        }

                    }
                    // After the last pair, more than four lines end with a new page, and four or
                    // fewer with a blank line. The section then ends with one further NewPage.
                    if (ListLineData.Count>4)
                    {
                        document.NewPage();
                    }
                    else
                    {
                        document.Add(new Paragraph("\n", font));
                    }
                }
                document.NewPage();
            }
            #endregion
            #region 打印面报表
                
            // The area section adds no page break before its title, and its title ends with "\n".
            if (ListRectData.Count > 0)
            {
                if (ListRectData != null || ListRectData.Count > 0)
                {
                    string sectionTitle = PCIRMeter.LangSub.thisLangString("reportPage_irImageRectAdany");
                    Paragraph p10 = new Paragraph("", Boldfont);
                    p10.Add(new Chunk(sectionTitle + "\n", p10.Font));
                    document.Add(p10);
                    p10.Clear();
                    iTextSharp.text.Table table1 = new iTextSharp.text.Table(9, 1);
                    table1.Cellspacing = 0;
                    table1.Cellpadding = 2;
                    table1.DefaultHorizontalAlignment = Element.ALIGN_CENTER;
                    int[] widthsHead2 = { 40, 70, 90, 85, 90, 115, 115, 90, 90 };
                    table1.SetWidths(widthsHead2);
                    table1.Width = 100;
                    table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("irControl_sn"), font));
                    table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reprotPage_3_AVE_temp"), font));
                    table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reprotPage_3_max_temp"), font));
                    table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_3_min_temp"), font));
                    table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_3_emiss"), font));
                    table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_3_ref"), font));
                    table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_3_env"), font));
                    table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_3_hum"), font));
                    table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_3_dist"), font));

                    for (int j = 0; j <= ListRectData.Count - 1; j++)
                    {
                        int number=0;
                        Bitmap bp1 = new Bitmap(505, 120);
                        Graphics gp = Graphics.FromImage(bp1);
                        gp.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                        // The left slot is filled with area j before the loop; the loop then draws
                        // area j there again and area j + 1 in the right slot.
                        gp.DrawImage(getBackedImage[j], 0, 0, 250, 120);
                        for (int k = j; k <= j + 1; k++)
                        {
                            if (k != ListRectData.Count)
                            {
                                // Area ids are printed one higher, so id 0 shows as "R1".
                                table1.AddCell(new Phrase("R" + (ListRectData[k].id + 1), font));
                                table1.AddCell(new Phrase(PublicCommand.TempCuv(ListRectData[k].average_temp, Temperature), font));
                                table1.AddCell(new Phrase(PublicCommand.TempCuv(ListRectData[k].max_temp, Temperature), font));
                                table1.AddCell(new Phrase(PublicCommand.TempCuv(ListRectData[k].min_temp, Temperature), font));
                                table1.AddCell(new Phrase((ListRectData[k].emiss) + "", font));
                                table1.AddCell(new Phrase(PublicCommand.TempCuv(ListRectData[k].reflec_temp, Temperature), font));
                                table1.AddCell(new Phrase(PublicCommand.TempCuv(ListRectData[k].env_temp, Temperature), font));
                                table1.AddCell(new Phrase((ListRectData[k].humid) * 100f + "%", font));
                                table1.AddCell(new Phrase(PublicCommand.LengthCuv(ListRectData[k].dist, lengthSort).ToString("F1") + _lengthUnit, font));
                                if (number==0)
                                {
                                    gp.DrawImage(getBackedImage[k], 0, 0, 250, 120);
                                }
                                else
                                {
                                    gp.DrawImage(getBackedImage[k], 250, 0, 250, 120);
                                }
                                number++;
                            }
                        }

                        // The pair bitmap becomes PNG bytes and goes into p10 after the table
                        // rows.
                        Image bmpImg = Image.GetInstance(ToPng(bp1));
                        p10.Add(bmpImg);
                        document.Add(table1);
                        document.Add(p10);
                        p10.Clear();
                        //在此处线表与图像隔开
                        table1 = new iTextSharp.text.Table(9, 1);
                        table1.Cellspacing = 0;
                        table1.Cellpadding = 2;
                        table1.DefaultHorizontalAlignment = Element.ALIGN_CENTER;
                        table1.SetWidths(widthsHead2);
                        table1.Width = 100;
                        j++;
                        // A new page, opened with a blank line, follows every six areas when more
                        // remain; there is no break between other pairs.
                        if (j%3==2&&j<ListRectData.Count-1)
                        {
                            document.NewPage();
                            document.Add(new Paragraph("\n", font));
                        }
                    }
                    
                }
            }
            #endregion
            // Returns the emptied paragraph used last.
            return pr;
        }     
       
        /// <summary>
        /// The PDF section for ReportList[i], following the single-image PDF builder. The
        /// differences: the picture test relies on Tupian alone, the line section ends without
        /// extra page breaks, and the area section starts on a new page.
        /// </summary>
        private Paragraph addIRImgAndDataPdf(Document document, Font font, Font highlightFont, BaseFont baseFont, Font Boldfont, Paragraph pr, int i)
        {
            //换页
            document.NewPage();
            document.Add(new Paragraph("\n"));
            #region 插入红外图片
            Image img = null;
            Bitmap mainImg = new Bitmap(504, 173);
            System.Drawing.Graphics imgpic = System.Drawing.Graphics.FromImage(mainImg);
            imgpic.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            // The entry's SecondIRImage is scaled into 230 x 173.
            imgpic.DrawImage(ReportList[i].SecondIRImage, new Rectangle(0, 0, 230, 173));
            System.Drawing.FontFamily forFontFamily = new System.Drawing.FontFamily("Arial");
            System.Drawing.Font calibratorFont = new System.Drawing.Font(forFontFamily, 7, System.Drawing.FontStyle.Regular);
            imgpic.DrawString(ReportList[i].SelectColorImageMaxTemp, calibratorFont, new System.Drawing.SolidBrush(System.Drawing.Color.Black), 230f, 0f);
            // The entry's colour bar is drawn 40 x 150 at x 230, between its two labels.
            imgpic.DrawImage(ReportList[i].ColorBarImage, 230, 12, 40, 150);
            imgpic.DrawString(ReportList[i].SelectColorImageMinTemp, calibratorFont, new System.Drawing.SolidBrush(System.Drawing.Color.Black), 230f, 163f);
            // The visible half is drawn only when the entry has a VisualImage.
            if (ReportList[i].VisualImage != null)
            {
               imgpic.DrawImage(ReportList[i].VisualImage, new Rectangle(274, 0, 230, 173));
            }
            img = Image.GetInstance(ToPng(mainImg));
            imgpic.Dispose();
            mainImg.Dispose();
            pr.Add(img);
            document.Add(pr);
            pr.Clear();
            iTextSharp.text.Table ht = new iTextSharp.text.Table(2);
            ht.BorderWidth = 0;
            ht.Width = 100;
            ht.Padding = 0;
            ht.Spacing = -20;
            ht.DefaultCellBorderWidth = 0;
            ht.DefaultCellBorder = iTextSharp.text.Rectangle.NO_BORDER;
            ht.DefaultHorizontalAlignment = iTextSharp.text.Rectangle.ALIGN_CENTER;
            ht.DefaultVerticalAlignment = iTextSharp.text.Rectangle.ALIGN_TOP;
            ht.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_irImage"), Boldfont));
            ht.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_viImage"), Boldfont));
            document.Add(ht);

            // The standalone picture is added only when Tupian finds a file named after the
            // entry's GetFileName.
            imageURL = Tupian(ReportList[i].GetFileName);
            if (imageURL != null)
            {
                document.Add(new Paragraph("\n"));
                Bitmap bp = new Bitmap(280, 210);
                Graphics gp = Graphics.FromImage(bp);
                gp.DrawImage(imageURL, new Rectangle(0, 0, 280, 210));
                // The loaded bitmap is disposed after drawing.
                imageURL.Dispose();
                Image singleVisualImage = Image.GetInstance(ToPng(bp));

                singleVisualImage.Alignment = Image.ALIGN_CENTER;
                pr.Add(singleVisualImage);
                document.Add(pr);
                pr.Clear();
                Paragraph paragraph1 = new Paragraph(PCIRMeter.LangSub.thisLangString("reportPage_irImage") + " & " + PCIRMeter.LangSub.thisLangString("reportPage_viImage"), Boldfont);
                paragraph1.Alignment = Element.ALIGN_CENTER;
                document.Add(pr);
                document.Add(paragraph1);
                pr.Clear();
                document.Add(new Paragraph("\n"));
            }

            #endregion
            // The device description is the entry's own.
            Chunk deviceDescChunk = new Chunk(ReportList[i].deviceDesc, highlightFont);
            document.Add(deviceDescChunk);
            document.Add(new Paragraph("\r\n"));
            Chunk chunk = new Chunk(LangSub.thisLangString("reportPage_gen_info"), new Font(baseFont, 12, iTextSharp.text.Font.BOLD));
            chunk.SetUnderline(1, -2);
            document.Add(chunk);
            iTextSharp.text.Table table = new iTextSharp.text.Table(4, 5);
            table.Cellspacing = 0;
            table.Cellpadding = 2;
            // General-table widths are 80:100:90:60, as in the single-image PDF builder.
            int[] widthsGeneral = { 80, 100, 90, 60 };
            table.SetWidths(widthsGeneral);
            table.Width = 100;
            table.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_2_fileName"), Boldfont));
            table.AddCell(new Phrase(ReportList[i].GetFileName, font));
            table.AddCell(new Phrase("", Boldfont));
            table.AddCell(new Phrase("", font));
            table.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_2_image_date"), Boldfont));



            // The entry's GetPictureTime needs at least 19 characters for the date and time
            // slices.
            table.AddCell(new Phrase(ReportList[i].GetPictureTime.Substring(0, 10), font));
            table.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_2_emiss"), Boldfont));
            // The entry's emissivity, ambient, reflected and distance strings are printed as
            // stored, and humidity gets a "%".
            table.AddCell(new Phrase((ReportList[i].emiss), font));
            table.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_2_image_time"), Boldfont));
            table.AddCell(new Phrase(ReportList[i].GetPictureTime.Substring(11, 8), font));
            table.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_2_env"), Boldfont));
            table.AddCell(new Phrase(ReportList[i].envTemp, font));
            table.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_2_max_temp"), Boldfont));

            // The entry's numeric maximum, minimum and average are printed to one decimal with
            // _tempUnit.
            table.AddCell(new Phrase(ReportList[i].maxTemp.ToString("F1") + _tempUnit, font));
            table.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_2_ref"), Boldfont));
            table.AddCell(new Phrase(ReportList[i].reflecTemp, font));
            table.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_2_min_temp"), Boldfont));
            table.AddCell(new Phrase(ReportList[i].minTemp.ToString("F1") + _tempUnit, font));
            table.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_2_hum"), Boldfont));
            table.AddCell(new Phrase(ReportList[i].humid + "%", font));
            table.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reprotPage_3_AVE_temp"), Boldfont));
            table.AddCell(new Phrase(ReportList[i].AverageTemp.ToString("F1") + _tempUnit, font));
            table.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_2_dist"), Boldfont));
            table.AddCell(new Phrase(ReportList[i].dist, font));

            document.Add(table);
            Phrase p7 = new Phrase();
            p7.Add(new Chunk(PCIRMeter.LangSub.thisLangString("reportPage_description"), highlightFont));
            document.Add(p7);
            // The description comes from the entry's desc.
            pr = new Paragraph(ReportList[i].desc, font);
            document.Add(pr);
            pr.Clear();
            // The analysis part begins on a new page.
            document.NewPage();
            Paragraph paragraph = new Paragraph();
            Chunk chunk1 = new Chunk(PCIRMeter.LangSub.thisLangString("reportPage_ad_any"), new Font(baseFont, 12, iTextSharp.text.Font.BOLD));
            chunk1.SetUnderline(1, -2);
            paragraph.Add(chunk1);
            document.Add(paragraph);
            document.Add(new Paragraph("\n"));
            int x = 230;
            int y = 172;
            Bitmap bitmap = new Bitmap(x, y);
            Graphics g = Graphics.FromImage(bitmap);
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            bitmap.SetResolution(96, 96);
            // The entry's DrawAllRectImages is drawn at 230 x 172.
            g.DrawImage(ReportList[i].DrawAllRectImages, 0, 0, x, y);
            Image staticRectImage = Image.GetInstance(ToPng(bitmap));
            bitmap.Dispose();
            g.Dispose();
            pr.Add(staticRectImage);
            document.Add(pr);
            pr.Clear();
            #region 打印点报表
            // The point table comes from the entry's list, formatted with the control's unit
            // settings, and is followed by a new page.
            if (ReportList[i].ReportList_PointList.Count > 0)
            {

                //加入添加点的数据
                string pointTitle = PCIRMeter.LangSub.thisLangString("reportPage_irImageDotAdany");
                Paragraph pointParagraph = new Paragraph(pointTitle, Boldfont);

                //添加文件表头
                document.Add(pointParagraph);
                iTextSharp.text.Table table1 = new iTextSharp.text.Table(7, ReportList[i].ReportList_PointList.Count + 1);
                table1.Cellspacing = 0;
                table1.Cellpadding = 1;
                table1.DefaultHorizontalAlignment = Element.ALIGN_CENTER;
                int[] widthsHead1 = { 50, 130, 100, 130, 130, 100, 100 };
                table1.SetWidths(widthsHead1);
                table1.Width = 100;
                table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("irControl_sn"), font));
                table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_3_temp"), font));
                table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_3_emiss"), font));
                table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_3_ref"), font));
                table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_3_env"), font));
                table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_3_hum"), font));
                table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_3_dist"), font));


                for (int j = 0; j < ReportList[i].ReportList_PointList.Count; j++)
                {
                    table1.AddCell(new Phrase((j + 1) + "", font));
                    table1.AddCell(new Phrase(PublicCommand.TempCuv(ReportList[i].ReportList_PointList[j].temp, Temperature), font));
                    table1.AddCell(new Phrase((ReportList[i].ReportList_PointList[j].emiss) + "", font));
                    table1.AddCell(new Phrase(PublicCommand.TempCuv(ReportList[i].ReportList_PointList[j].reflec_temp, Temperature), font));
                    table1.AddCell(new Phrase(PublicCommand.TempCuv(ReportList[i].ReportList_PointList[j].env_temp, Temperature), font));
                    table1.AddCell(new Phrase((ReportList[i].ReportList_PointList[j].humid) * 100f + "%", font));
                    table1.AddCell(new Phrase(PublicCommand.LengthCuv(ReportList[i].ReportList_PointList[j].dist, lengthSort).ToString("F1") + _lengthUnit, font));
                }
                document.Add(table1);
                // The break after the point table puts the line section on a fresh page.
                document.NewPage();

            }
            #endregion
            #region 打印线报表
            // The line section for the entry adds no page break before its title.
            if (ReportList[i].ReportList_LineList.Count > 0)
            {
                if (ReportList[i].ReportList_LineList != null || ReportList[i].ReportList_LineList.Count > 0)
                {
                    string sectionTitle = PCIRMeter.LangSub.thisLangString("reportPage_irImageCurstAdany");
                    Paragraph p10 = new Paragraph("", Boldfont);
                    p10.Add(new Chunk(sectionTitle + "\r", p10.Font));
                    document.Add(p10);
                    p10.Clear();
                    iTextSharp.text.Table table1 = new iTextSharp.text.Table(9, 1);
                    table1.Cellspacing = 0;
                    table1.Cellpadding = 1;
                    table1.DefaultHorizontalAlignment = Element.ALIGN_CENTER;
                    int[] widthsHead2 = { 40, 70, 90, 85, 90, 115, 115, 90, 90 };
                    table1.SetWidths(widthsHead2);
                    table1.Width = 100;
                    table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("irControl_sn"), font));
                    table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reprotPage_3_AVE_temp"), font));
                    table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reprotPage_3_max_temp"), font));
                    table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_3_min_temp"), font));
                    table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_3_emiss"), font));
                    table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_3_ref"), font));
                    table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_3_env"), font));
                    table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_3_hum"), font));
                    table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_3_dist"), font));

                    for (int j = 0; j <= ReportList[i].ReportList_LineList.Count - 1; j++)
                    {
                        // number picks the slot for each line of the pair: 0 for the left and 1
                        // for the right.
                        int number = 0;
                        // One 505 x 120 bitmap per pair, with two 250 x 120 slots.
                        Bitmap bp1 = new Bitmap(505, 120);
                        Graphics gp = Graphics.FromImage(bp1);
                        gp.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                        for (int k = j; k <= j + 1; k++)
                        {
                            if (k != ReportList[i].ReportList_LineList.Count)
                            {
                                table1.AddCell(new Phrase("L" + ReportList[i].ReportList_LineList[k].id, font));
                                table1.AddCell(new Phrase(PublicCommand.TempCuv(ReportList[i].ReportList_LineList[k].average_temp, Temperature), font));
                                table1.AddCell(new Phrase(PublicCommand.TempCuv(ReportList[i].ReportList_LineList[k].max_temp, Temperature), font));
                                table1.AddCell(new Phrase(PublicCommand.TempCuv(ReportList[i].ReportList_LineList[k].min_temp, Temperature), font));
                                table1.AddCell(new Phrase((ReportList[i].ReportList_LineList[k].emiss) + "", font));
                                table1.AddCell(new Phrase(PublicCommand.TempCuv(ReportList[i].ReportList_LineList[k].reflec_temp, Temperature), font));
                                table1.AddCell(new Phrase(PublicCommand.TempCuv(ReportList[i].ReportList_LineList[k].env_temp, Temperature), font));
                                table1.AddCell(new Phrase((ReportList[i].ReportList_LineList[k].humid) * 100f + "%", font));
                                table1.AddCell(new Phrase(PublicCommand.LengthCuv(ReportList[i].ReportList_LineList[k].dist, lengthSort).ToString("F1") + _lengthUnit, font));

                                if (number == 0)
                                {
                                    // The entry's GetCharImage is indexed by position in the
                                    // entry's line list.
                                    gp.DrawImage(ReportList[i].GetCharImage[k], 0, 0, 250, 120);
                                }
                                else
                                {
                                    gp.DrawImage(ReportList[i].GetCharImage[k], 250, 0, 250, 120);
                                }
                                number++;
                            }
                        }

                        // The pair bitmap becomes PNG bytes and is disposed.
                        Image bmpImg = Image.GetInstance(ToPng(bp1));
                        gp.Dispose();
                        bp1.Dispose();
                        p10.Add(bmpImg);

                        document.Add(table1);
                        document.Add(p10);
                        p10.Clear();
                        //在此处线表与图像隔开
                        table1 = new iTextSharp.text.Table(9, 1);
                        table1.Cellspacing = 0;
                        table1.Cellpadding = 2;
                        table1.DefaultHorizontalAlignment = Element.ALIGN_CENTER;
                        table1.SetWidths(widthsHead2);
                        table1.Width = 100;
                        j++;
                        // A new page follows every six lines when more remain; otherwise there is
                        // a short break, unless j is the last index.
                        if (j % 3 == 2 && j < ReportList[i].ReportList_LineList.Count - 1)
                        {
                            document.NewPage();
                        }
                        else if (j != ReportList[i].ReportList_LineList.Count - 1)
                        {
                            document.Add(new Paragraph("\r", font));
                        }

                    }
                }
            }
            #endregion
            #region 打印面报表
            // The area section is written only when the entry has areas.
            if (ReportList[i].ReportList_RectList.Count > 0)
            {
                if (ReportList[i].ReportList_RectList != null || ReportList[i].ReportList_RectList.Count > 0)
                {
                    // Unlike the single-image PDF builder, the area section opens on a new page.
                    document.NewPage();
                    string sectionTitle = PCIRMeter.LangSub.thisLangString("reportPage_irImageRectAdany");
                    Paragraph p10 = new Paragraph("", Boldfont);
                    p10.Add(new Chunk(sectionTitle + "\n", p10.Font));
                    document.Add(p10);
                    p10.Clear();
                    iTextSharp.text.Table table1 = new iTextSharp.text.Table(9, 1);
                    table1.Cellspacing = 0;
                    table1.Cellpadding = 2;
                    table1.DefaultHorizontalAlignment = Element.ALIGN_CENTER;
                    int[] widthsHead2 = { 40, 70, 90, 85, 90, 115, 115, 90, 90 };
                    table1.SetWidths(widthsHead2);
                    table1.Width = 100;
                    table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("irControl_sn"), font));
                    table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reprotPage_3_AVE_temp"), font));
                    table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reprotPage_3_max_temp"), font));
                    table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_3_min_temp"), font));
                    table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_3_emiss"), font));
                    table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_3_ref"), font));
                    table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_3_env"), font));
                    table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_3_hum"), font));
                    table1.AddCell(new Phrase(PCIRMeter.LangSub.thisLangString("reportPage_3_dist"), font));

                    for (int j = 0; j <= ReportList[i].ReportList_RectList.Count - 1; j++)
                    {
                        int number = 0;
                        Bitmap bp1 = new Bitmap(505, 120);
                        Graphics gp = Graphics.FromImage(bp1);
                        gp.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                       // The left slot is drawn with area j here, and again inside the loop.
                       gp.DrawImage(ReportList[i].GetBackedImage[j],0,0,250,120);

                        for (int k = j; k <= j + 1; k++)
                        {
                            if (k != ReportList[i].ReportList_RectList.Count)
                            {
                                // Area ids are printed one higher.
                                table1.AddCell(new Phrase("R" + (ReportList[i].ReportList_RectList[k].id + 1), font));
                                table1.AddCell(new Phrase(PublicCommand.TempCuv(ReportList[i].ReportList_RectList[k].average_temp, Temperature), font));
                                table1.AddCell(new Phrase(PublicCommand.TempCuv(ReportList[i].ReportList_RectList[k].max_temp, Temperature), font));
                                table1.AddCell(new Phrase(PublicCommand.TempCuv(ReportList[i].ReportList_RectList[k].min_temp, Temperature), font));
                                table1.AddCell(new Phrase((ReportList[i].ReportList_RectList[k].emiss) + "", font));
                                table1.AddCell(new Phrase(PublicCommand.TempCuv(ReportList[i].ReportList_RectList[k].reflec_temp, Temperature), font));
                                table1.AddCell(new Phrase(PublicCommand.TempCuv(ReportList[i].ReportList_RectList[k].env_temp, Temperature), font));
                                table1.AddCell(new Phrase((ReportList[i].ReportList_RectList[k].humid) * 100f + "%", font));
                                table1.AddCell(new Phrase(PublicCommand.LengthCuv(ReportList[i].ReportList_RectList[k].dist, lengthSort).ToString("F1") + _lengthUnit, font));
                                if (number == 0)
                                {
                                    gp.DrawImage(ReportList[i].GetBackedImage[k], 0, 0, 250, 120);
                                }
                                else
                                {
                                    gp.DrawImage(ReportList[i].GetBackedImage[k], 250, 0, 250, 120);
                                }
                                number++;
                            }
                        }

                        Image bmpImg = Image.GetInstance(ToPng(bp1));
                        p10.Add(bmpImg);
                        document.Add(table1);
                        document.Add(p10);
                        p10.Clear();
                        //在此处线表与图像隔开
                        table1 = new iTextSharp.text.Table(9, 1);
                        table1.Cellspacing = 0;
                        table1.Cellpadding = 2;
                        table1.DefaultHorizontalAlignment = Element.ALIGN_CENTER;
                        table1.SetWidths(widthsHead2);
                        table1.Width = 100;
                        j++;
                        // A new page, opened with a blank line, follows every six areas when more
                        // remain.
                        if (j % 3 == 2 && j < ReportList[i].ReportList_RectList.Count - 1)
                        {
                            document.NewPage();
                            document.Add(new Paragraph("\n", font));
                        }
                    }
                }
            }
            #endregion
            // Returns the emptied paragraph so the next entry can reuse it.
            return pr;
        }    
        #endregion
    }
}

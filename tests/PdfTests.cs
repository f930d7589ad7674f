/*
 * Builds the two PDF kinds directly: FingerprintPDFBuilder from a 10 by 9 grid of image paths, and
 * SimpleReportPdfBuilder for two thumb types as adult and as child. Both report progress through
 * OnPercentageChangeEvent, which must end at 100. PageImages reads a page's XObject dictionary,
 * which is null when the page holds no images.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using iTextSharp.text.pdf;
using PDF;
using Xunit;

public class PdfTests
{
    private readonly string dir = TestEnv.NewDir();

    private static PdfDictionary PageImages(PdfReader reader, int page)
    {
        return reader.GetPageN(page).GetAsDict(PdfName.Resources).GetAsDict(PdfName.Xobject);
    }

    [Fact]
    public void FingerprintPdfHasAUserPageAndOnePagePerFinger()
    {
        FingerprintPDFBuilder builder = new FingerprintPDFBuilder();
        builder.SavePath = Path.Combine(dir, "fp.pdf");
        builder.PdfUser = new PDFUser { Name = "张三", Sex = "男" };
        // Rows are fingers and columns image slots. Only [0,0] and [9,8] are set, so pages 2 and
        // 11 carry one image each.
        builder.ImagesPath = new string[10, 9];
        builder.ImagesPath[0, 0] = TestEnv.Bmp(Path.Combine(dir, "a.bmp"), Color.White);
        builder.ImagesPath[9, 8] = TestEnv.Bmp(Path.Combine(dir, "b.bmp"), Color.Gray);
        List<float> progress = new List<float>();
        builder.OnPercentageChangeEvent += (obj, p) => progress.Add(p);

        builder.Build();

        PdfReader reader = new PdfReader(builder.SavePath);
        // One user page plus ten finger pages gives 11.
        Assert.Equal(11, reader.NumberOfPages);
        Assert.Equal("指纹数据 - 张三", reader.Info["Title"]);
        Assert.Equal(100, progress[progress.Count - 1]);
        Assert.Equal(1, PageImages(reader, 2).Size);
        // A null path leaves its cell empty: the fingers in between carry no image at all.
        Assert.Null(PageImages(reader, 3));
        Assert.Equal(1, PageImages(reader, 11).Size);
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void SimpleReportIsWrittenForBothThumbTypes(bool isChild)
    {
        SimpleReportPdfBuilder builder = new SimpleReportPdfBuilder();
        builder.SavePath = Path.Combine(dir, "sr.pdf");
        builder.Name = "李四";
        builder.IsChild = isChild;
        builder.LThumbType = FTypeUtil.valueOf("DL");
        builder.RThumbType = FTypeUtil.valueOf("SW");
        float last = 0;
        builder.OnPercentageChangeEvent += (obj, p) => last = p;

        builder.Build();

        Assert.Equal(100, last);
        Assert.True(new PdfReader(builder.SavePath).NumberOfPages >= 1);
    }

    [Fact]
    public void ThumbTypeNamesAreExact()
    {
        // Index 12 of getFTypes must be RTA. Matching is exact, so lower-case dl throws.
        Assert.Equal(FType.RTA, FTypeUtil.valueOf(FTypeUtil.getFTypes()[12]));
        Assert.ThrowsAny<System.ArgumentException>(() => FTypeUtil.valueOf("dl"));
    }
}

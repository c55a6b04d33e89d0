
/*
 * Names output devices by explicit codes with gaps between them, so an integer that falls in a
 * gap, such as 9 or 52, casts to no named member.
 */
namespace Fensarex.StrakonUtil
{
    public enum StrakonOutputDevice
    {
        LocalPrinter = 8,
        LocalFile = 16,
        AdminPrint = 24,
        EleDek = 50,
        EleWel = 51,
        HpglEle = 54,
        HpglEleList = 55,
        HpglBetsy = 56,
        PrefabElementationPlan = 57,
        PrefabWallElementationPlan = 58,
        Viewer = 60,
        PublishHpglMono = 63,
        PublishHpglColor = 64,
        PublishPaper = 65,
        Calculation = 70,
        Pdf = 80
    }

}

/*
 * A plain record of public fields with no behaviour; the constructor starts every text field empty
 * and every number at zero, so a new row is blank rather than null.
 */
namespace IntelligentPlanning.CustomControls
{
    public class TuiBo 
    {
        public TuiBo()
        {
            this.B = "";
            this.Beishu = 0.0;
            this.CurTouRu = 0.0;
            this.leiji = 0.0;
            this.CurShouyi = 0.0;
            this.Curlirun = 0.0;
            this.ZongHuiBao = 0.0;
            this.backColor = "";
        }

        public string B;

        public double Beishu;

        public double CurTouRu;

        public double leiji;

        public double CurShouyi;

        public double Curlirun;

        public double ZongHuiBao;

        public string backColor;
    }
}

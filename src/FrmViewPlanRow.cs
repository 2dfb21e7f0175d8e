/*
 * Shows one Plan record in labelled fields and lets the user copy its content. The constructor
 * stores the plan and nickname and wires the web service callback. Load fills every field, then
 * either formats the record's own Value through FormatValue or, when Value is empty, requests it
 * asynchronously by InfoID and lets the completion handler run FormatValue on the reply. The copy
 * button takes whatever the content box holds at click time, so before the reply arrives it copies
 * an empty box.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using IntelligentPlanning.CustomControls;
using static IntelligentPlanning.ConfigurationStatus;

namespace IntelligentPlanning
{
    public partial class FrmViewPlanRow : ExForm
    {
        private Plan PlanInfo;
        private string nickName = "";
        /// <summary>
        /// One proxy per dialog; its completion event comes back on the thread that started the
        /// call, so the handler may set controls directly.
        /// </summary>
        private WebReference.Service1 GetPU = new WebReference.Service1();

        public FrmViewPlanRow(Plan plan, string nickname)
        {
            InitializeComponent();
            PlanInfo = plan;
            ControlList = new List<Control>() { this };
            CheckBoxList = new List<CheckBox>() { Ckb_Copy };
            // Subscribed here, before Load starts the request, so the reply never arrives without
            // a handler.
            GetPU.GetPlanByUIDCompleted += my_GetPlanByUIDCompleted;
            Txl_Value.Scroll = "";
            nickName = nickname;
            Icon = Properties.Resources.logo;
        }
        /// <summary>
        /// 返回结果
        /// </summary>
        void my_GetPlanByUIDCompleted(object sender, WebReference.GetPlanByUIDCompletedEventArgs e)
        {
            try
            {
                // Reading e.Result throws when the call failed; the catch then reports it and leaves
                // the content box as it was.
                Txl_Value.Value = FormatValue(e.Result);
            }
            catch (Exception ex) { CommFunc.PublicMessageAll("获取计划失败：" + (ex.InnerException ?? ex).Message, ""); }
        }

        private void FrmViewPlanRow_Load(object sender, EventArgs e)
        {
            Txl_ID.Value = nickName;
            Txl_UploadTime.Value = PlanInfo.UploadTime.ToString();
            Txl_Play.Value = PlanInfo.Play;
            Txl_Index.Value = PlanInfo.Index;
            Txl_BeginExpect.Value = PlanInfo.BeginExpect;
            Txl_EndExpect.Value = PlanInfo.EndExpect;
            Txl_Times.Value = PlanInfo.ViweTimes.ToString();
            Txl_Number.Value = PlanInfo.Number.ToString();
            Txl_Cycle.Value = PlanInfo.Cycle.ToString();
            // These values always show two decimals, e.g. 12.5 becomes "12.50".
            Txl_Money.Value = PlanInfo.Output.ToString("0.00");
            Txl_Gain.Value = PlanInfo.Gain.ToString("0.00");
            Txl_Mode.Value = PlanInfo.Mode.ToString("0.00");
            // The prize position goes on a second line only when the sort number text contains
            // "15" anywhere (so "150" matches too) and a position is present.
            if (Txl_Index.Value.IndexOf("15") > -1 && PlanInfo.PrizePostion != "")
            {
                Txl_State.Value = PlanInfo.State + "\r\n获奖位置：" + PlanInfo.PrizePostion;
            }
            else
            {
                Txl_State.Value = PlanInfo.State;
            }
            
            // An empty Value means the content must be fetched; the request sends InfoID plus
            // CommFunc.MD52 of InfoID joined to a fixed suffix.
            if (PlanInfo.Value == "")
            {
                string checkmd5 = CommFunc.MD52(PlanInfo.InfoID + "【移动计划】");
                GetPU.GetPlanByUIDAsync(PlanInfo.InfoID, checkmd5);
            }
            else
            {
                Txl_Value.Value = FormatValue(PlanInfo.Value);
            }
            Txl_ID.GetTextBox().Select(PlanInfo.ID.Length, 0);
        }

        /// <summary>
        /// 格式化显示
        /// </summary>
        /// <param name="pStr"></param>
        /// <returns></returns>
        string FormatValue(string pStr)
        {
            string strValue = "";
            try
            {
                // Text without "@" is returned unchanged; a null input makes IndexOf throw and the
                // catch returns null.
                if (pStr.IndexOf("@") > -1)
                {
                    // Example: "A@@*B" gives segment 0 "A@@", labelled and stripped to
                    // "品牌：A（定投仓位）", then segment 1 on a new line as "品牌：B（定投加倍仓位）".
                    var newArray = pStr.Split(new char[] { '*' });
                    for (var i = 0; i < newArray.Length; i++)
                    {
                        var strContent = newArray[i];

                        // The break is added before the content check, so an empty segment after a
                        // filled one leaves a blank line, and segments past the fifth add only a
                        // break.
                        if (strValue != "") strValue += "\r\n";
                        if (i == 0 && strContent != "")
                        {
                            strValue = strValue + "品牌：" + strContent + "（定投仓位）";
                        }
                        else if (i == 1 && strContent != "")
                        {
                            strValue = strValue + "品牌：" + strContent + "（定投加倍仓位）";
                        }
                        else if (i == 2 && strContent != "")
                        {
                            strValue = strValue + "品牌：" + strContent + "（跟随仓位）";
                        }
                        else if (i == 3 && strContent != "")
                        {
                            strValue = strValue + "品牌：" + strContent + "（IMT仓位）";
                        }
                        else if (i == 4 && strContent != "")
                        {
                            strValue = strValue + "品牌：" + strContent + "（计划跟随）";
                        }
                        // "@~~" is removed before "@~" so no stray "~" is left; each pass rescans
                        // the whole accumulated text.
                        strValue = strValue.Replace("@~~", "");
                        strValue = strValue.Replace("@@", "");
                        strValue = strValue.Replace("@~", "");
                    }
                    return strValue;
                }
                else
                {
                    return pStr;
                }
            }
            catch
            {
                return pStr;
            }
        }

        private void Ckb_Copy_Click(object sender, EventArgs e)
        {
            var strValue = Txl_Value.Value;
            Clipboard.SetDataObject(strValue);
            CommFunc.PublicMessageAll("复制内容成功", "");
        }
    }
}

using System.Timers;
using System.Windows.Forms;
using ZalroNo;

namespace SELLALIX
{
    partial class GloveboxStatusForm {
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// エラーメッセージ表示をクリアする
        /// </summary>
        private void resetErrMsg() {
            this.errorMessage.Text = string.Empty;
            this.errorMessage.Visible = false;
        }
        private void leftVacTimer_Elapsed(object sender, ElapsedEventArgs e) {
            this.vacTimerElapsed(this.leftOven, leftVacTimer_Elapsed);
        }
        private void rightVacTimer_Elapsed(object sender, ElapsedEventArgs e) {
            this.vacTimerElapsed(this.rightOven, rightVacTimer_Elapsed);
        }
        private void rear1VacTimer_Elapsed(object sender, ElapsedEventArgs e) {
            this.vacTimerElapsed(this.rear1Oven, rear1VacTimer_Elapsed);
        }
        private void rear2VacTimer_Elapsed(object sender, ElapsedEventArgs e) {
            this.vacTimerElapsed(this.rear2Oven, rear2VacTimer_Elapsed);
        }
        private void rear3VacTimer_Elapsed(object sender, ElapsedEventArgs e) {
            this.vacTimerElapsed(this.rear3Oven, rear3VacTimer_Elapsed);
        }
        private void rear4VacTimer_Elapsed(object sender, ElapsedEventArgs e) {
            this.vacTimerElapsed(this.rear4Oven, rear4VacTimer_Elapsed);
        }
        private void alarmPanel_Resize(object sender, System.EventArgs e) {
            var width = this.alarmPanel.Width / this.alarmPanel.Controls.Count;

            var shortfall = this.alarmPanel.Width - (width * 4);
            var x = 0;
            for ( var o = 0; o < 4; o++ ) {
                if ( this.alarmPanel.Controls[o] is Button ) {
                    var btn = this.alarmPanel.Controls[o] as Button;
                    btn.Width = (o == 3) ? width - 1 + shortfall : width - 1;
                    btn.Location = new System.Drawing.Point(x, btn.Location.Y);
                    x += width;
                }
            }
        }
        /// <summary>
        /// スレッド連携の状態を確認する
        /// </summary>
        private void CheckIfDMCThreadIsRunning() {
            var isConnected = this.ioController.IsConnected;
        }
    }
}

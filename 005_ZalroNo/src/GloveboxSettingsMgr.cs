/*
 * Loads settings from an XML file in the executable's folder and returns the first Setting row.
 * One static dataset is shared by every call: each call clears it, rereads the file and returns
 * its first row, so a row handed out earlier belongs to data the next call clears.
 */
namespace ZalroNo {
    using System.Linq;
    using System.Windows.Forms;
    public class GloveboxSettingsMgr {

        /// <summary>
        /// GloveboxSettingsDS.xml のファイルパス。(.exe のあるディレクトリに置く。)
        /// </summary>
        private static readonly string GloveboxSettigsXmlFilePath = string.Concat(Application.StartupPath, "\\GloveboxSettingsDS.xml");

        /// <summary>
        /// GloveboxSettingsDS.xml
        /// </summary>
        private static GloveboxSettingsDS gloveboxSettingsDS = new GloveboxSettingsDS();

        /// <summary>
        /// 空のプライベートコンストラクタ
        /// </summary>
        private GloveboxSettingsMgr() {
            //noop
        }

        #region パブリック関数

        /// <summary>
        /// GloveboxSettingsDS.xml の値を返す。
        /// </summary>
        public static GloveboxSettingsDS.SettingRow GetGloveboxSettingsRow() {
            // Without clearing, ReadXml would add to rows from an earlier read, and row 0 could be
            // stale data.
            gloveboxSettingsDS.Clear(); // 今までのデータ一旦クリア

            gloveboxSettingsDS.ReadXml(GloveboxSettigsXmlFilePath);

            if (gloveboxSettingsDS.Setting.Rows != null) {
                if (gloveboxSettingsDS.Setting.Rows.Count > 0) {
                    // Only the first row is used; any further Setting rows in the file are
                    // ignored.
                    object row = gloveboxSettingsDS.Setting.Rows[0];
                    if (row is GloveboxSettingsDS.SettingRow) {
                        return row as GloveboxSettingsDS.SettingRow; // 成功

                    } else {
                        throw new System.Exception(string.Format("Error reading setting file '{0}'.", GloveboxSettigsXmlFilePath));
                    }
                } else {
                    // A file that loads but has no Setting rows ends here.
                    throw new System.Exception(string.Format("Error reading setting file '{0}'.", GloveboxSettigsXmlFilePath));
                }
            } else {
                throw new System.Exception(string.Format("Error reading setting file '{0}'.", GloveboxSettigsXmlFilePath));
            }
        }

        #endregion

    }
}

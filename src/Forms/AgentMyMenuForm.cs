/*
 * 포털바로가기: lists the server's link menus (Common.DynamicMenu, the selectLinkUrl answer) that
 * have an address, checks those already in Mymenu.json, and saves the checked ones there,
 * encrypted, in the form TrayIcon.CreateMenu reads for its 마이메뉴 submenu.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Elmetro.Di.Agent.Control;
using Elmetro.Di.Agent.Model.Response;
using Elmetro.Di.Api.Util;
using Newtonsoft.Json;

namespace Elmetro.Di.Agent.Forms
{
    public partial class AgentMyMenuForm : CommonForm
    {
        /// <summary>
        /// This file sits beside the executable. Init reads it to pre-check rows, and btnSave_Click
        /// overwrites it whole.
        /// </summary>
        private string myMenuFile = Application.StartupPath + "\\" + "Mymenu.json";

        /// <summary>
        /// Init adds rows to grdMenu, so it must follow InitializeComponent.
        /// </summary>
        public AgentMyMenuForm(Common common) : base(common)
        {
            InitializeComponent();
            this.Init();
        }

        private void Init()
        {
            // 저장된 마이메뉴
            List<string> saved = new List<string>();
            // With no file, nothing is pre-checked. The text is decrypted before it is parsed, and
            // a null parse result skips the loop.
            if (File.Exists(myMenuFile))
            {
                JsonResponse mine = JsonConvert.DeserializeObject<JsonResponse>(EncryptionUtil.DecryptStringFromBytes(File.ReadAllText(myMenuFile)));
                for (int i = 0; mine != null && i < mine.LenOfData(); i++)
                {
                    saved.Add(mine.Data[i].menuId);
                }
            }

            // 서버 업무 메뉴
            if (string.IsNullOrEmpty(Common.DynamicMenu))
                return;

            // If DynamicMenu is empty, Init has already returned, so the grid stays empty.
            JsonResponse menus = JsonConvert.DeserializeObject<JsonResponse>(Common.DynamicMenu);
            string group = string.Empty;

            for (int i = 0; menus != null && i < menus.LenOfData(); i++)
            {
                MasterDataJson r = menus.Data[i];

                // A level 0 row only sets the group for the rows after it. For example, rows A(0),
                // x(1), B(0), y(1) list x under A and y under B.
                if (r.menuLvl == "0") //레벨 0은 타이틀
                {
                    group = r.menuNm;
                    continue;
                }

                // Rows without an address are left out of the grid, so they can never be checked
                // or saved.
                if (string.IsNullOrEmpty(r.menuUrlAddr))
                    continue;

                // An empty bizTxt is filled from the group so that it is saved with the entry. The
                // grid column shows the group either way.
                if (string.IsNullOrEmpty(r.bizTxt))
                    r.bizTxt = group;

                // The values fill CHK, BIZ_TXT and MENU_NM in column order. The Tag keeps the full
                // record for btnSave_Click.
                int index = this.grdMenu.Rows.Add(saved.Contains(r.menuId), group, r.menuNm);
                this.grdMenu.Rows[index].Tag = r;
            }
        }

        /* 저장 */
        private void btnSave_Click(object sender, EventArgs e)
        {
            // This commits a checkbox that is still being edited, so the latest click is read
            // below.
            this.grdMenu.EndEdit();

            List<object> data = new List<object>();
            foreach (DataGridViewRow row in this.grdMenu.Rows)
            {
                if (Convert.ToBoolean(row.Cells["CHK"].Value))
                {
                    MasterDataJson r = (MasterDataJson)row.Tag;
                    // Only these four fields are written, wrapped under Data, the same shape Init
                    // parses.
                    data.Add(new { r.menuId, r.menuNm, r.menuUrlAddr, r.bizTxt });
                }
            }

            // With nothing checked, an empty Data list is written.
            File.WriteAllText(myMenuFile, EncryptionUtil.EncryptStringToBytes(JsonConvert.SerializeObject(new { Data = data })));

            // A TopMost owner keeps the message above other windows.
            MessageBox.Show(new Form { TopMost = true }, "저장되었습니다.", "ELMETRO e-Form Agent");
            this.Close();
        }

        /* 닫기 */
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}

/*
 * A COM-visible data holder whose string properties are filled from, and written back to, JSON by
 * Newtonsoft.Json through the key names in the JsonProperty attributes. Every backing field starts
 * as an empty string, so a key missing from the JSON reads back as "" rather than null.
 */
using Newtonsoft.Json;

namespace Elmetro.Di.Agent.Model.Response
{
	/// <summary>
	/// AutoDual makes COM generate a class interface, so COM clients can reach each public property
	/// by name or through the interface.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public class MasterDataJson
	{
		/// <summary>
		/// COM activation needs this public parameterless constructor, and Newtonsoft uses it by
		/// default to build the object before setting properties.
		/// </summary>
		public MasterDataJson()
		{
		}

		private string _sw_biz_tp_cd = "";
		/// <summary>
		/// The attribute, not the C# property name, fixes the JSON key, so renaming the property
		/// does not change the wire format.
		/// </summary>
		[JsonProperty("SW_BIZ_TP_CD")]
		public string sw_Biz_tp_cd
		{
			get { return _sw_biz_tp_cd; }
			set { _sw_biz_tp_cd = value; }
		}
		private string _compo_ver = "";
		[JsonProperty("COMPO_VER")]
		public string Compo_Ver
		{
			get { return _compo_ver; }
			set { _compo_ver = value; }
		}
		private string _apnd_file_nm = "";
		[JsonProperty("APND_FILE_NM")]
		public string apnd_file_nm
		{
			get { return _apnd_file_nm; }
			set { _apnd_file_nm = value; }
		}
		private string _req_data_no = "";
		[JsonProperty("REQ_DATA_NO")]
		public string req_data_no
		{
			get { return _req_data_no; }
			set { _req_data_no = value; }
		}
		private string _fom_ref_biz_tp_cd = "";
		[JsonProperty("FOM_REF_BIZ_TP_CD")]
		public string fom_ref_biz_tp_cd
		{
			get { return _fom_ref_biz_tp_cd; }
			set { _fom_ref_biz_tp_cd = value; }
		}
		private string _insup_tp_cd = "";
		[JsonProperty("INSUP_TP_CD")]
		public string insup_tp_cd
		{
			get { return _insup_tp_cd; }
			set { _insup_tp_cd = value; }
		}
		private string _ntfc_ty_sym = "";
		[JsonProperty("NTFC_TY_SYM")]
		public string ntfc_ty_sym
		{
			get { return _ntfc_ty_sym; }
			set { _ntfc_ty_sym = value; }
		}
		private string _ess_para_dtl_txt = "";
		[JsonProperty("ESS_PARA_DTL_TXT")]
		public string ess_para_dtl_txt
		{
			get { return _ess_para_dtl_txt; }
			set { _ess_para_dtl_txt = value; }
		}
		private string _shw_para_dtl_txt = "";
		[JsonProperty("SHW_PARA_DTL_TXT")]
		public string shw_para_dtl_txt
		{
			get { return _shw_para_dtl_txt; }
			set { _shw_para_dtl_txt = value; }
		}
		/// <summary>
		/// The count is held as text, so callers that need a number must parse it themselves.
		/// </summary>
		private string _count = "";
		[JsonProperty("COUNT")]
		public string count
		{
			get { return _count; }
			set { _count = value; }
		}
		private string _apnd_file_sz = "";
		[JsonProperty("APND_FILE_SZ")]
		public string apnd_file_sz
		{
			get { return _apnd_file_sz; }
			set { _apnd_file_sz = value; }
		}
		private string _ykiho = "";
		[JsonProperty("YKIHO")]
		public string ykiho
		{
			get { return _ykiho; }
			set { _ykiho = value; }
		}
		/// <summary>
		/// The registration date is held as the raw string and is not parsed here.
		/// </summary>
		private string _reg_dt = "";
		[JsonProperty("REG_DT")]
		public string reg_dt
		{
			get { return _reg_dt; }
			set { _reg_dt = value; }
		}
		/// <summary>
		/// From here on the keys are camelCase, while the keys above are upper case, so one object
		/// can take fields from both key styles.
		/// </summary>
		private string _menuId = "";
		[JsonProperty("menuId")]
		public string menuId
		{
			get { return _menuId; }
			set { _menuId = value; }
		}
		private string _menuNm = "";
		[JsonProperty("menuNm")]
		public string menuNm
		{
			get { return _menuNm; }
			set { _menuNm = value; }
		}
		private string _menuUrlAddr = "";
		[JsonProperty("menuUrlAddr")]
		public string menuUrlAddr
		{
			get { return _menuUrlAddr; }
			set { _menuUrlAddr = value; }
		}
		private string _menuLvl = "";
		[JsonProperty("menuLvl")]
		public string menuLvl
		{
			get { return _menuLvl; }
			set { _menuLvl = value; }
		}
		private string _hiMenuId = "";
		[JsonProperty("hiMenuId")]
		public string hiMenuId
		{
			get { return _hiMenuId; }
			set { _hiMenuId = value; }
		}
		private string _sortOrd = "";
		[JsonProperty("sortOrd")]
		public string sortOrd
		{
			get { return _sortOrd; }
			set { _sortOrd = value; }
		}
		private string _menuLnkYn = "";
		/// <summary>
		/// The JSON key and the property name are spelled differently, so C# and COM callers must
		/// use mnuLnkyn.
		/// </summary>
		[JsonProperty("menuLnkYn")]
		public string mnuLnkyn
		{
			get { return _menuLnkYn; }
			set { _menuLnkYn = value; }
		}
		private string _bizTxt = "";
		[JsonProperty("bizTxt")]
		public string bizTxt
		{
			get { return _bizTxt; }
			set { _bizTxt = value; }
		}
	}
}

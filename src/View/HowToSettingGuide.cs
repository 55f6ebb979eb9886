/*
 * Each button of this guide form prints one reference PDF by creating a PdfCreatorPresent and
 * calling one of its print methods, and any return other than RSP_NORMAL shows the shared
 * PDF-error popup. The constructor keeps the common info and the building lists, which the
 * handlers read on each click. The Other Settings handler first counts rows from those lists and
 * caps the total before printing. The Lift Settings handler instead reads its data from the
 * startup form's lift setting form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using PCtool.Model;
using PCtool.Present;

using PCtool.Common;
namespace PCtool.View
{
    /// <summary>
    /// HowToSettingGuide class
    /// </summary>
    public partial class HowToSettingGuide : Form
    {
        #region Properties
        /// <summary>
        /// Passed to most print methods; its IntCCCount and IntLSCount also seed the row count in
        /// btnOther_Click.
        /// </summary>
        private CommonInfoModel _commonInfo;

        private List<BuildingEquipInfoModel> _lstBuildingEquipInfo;

        private List<BuildingInfoModel> _lstBuildingInfo;

        /// <summary>
        /// Dereferenced in btnLiftSetting_Click through FrmLiftSettingForm, so it and that form
        /// must be non-null before the Lift Settings button is clicked.
        /// </summary>
        public StartApplicationForm startAppForm;
        #endregion

        #region Constructor
        /// <summary>
        /// initialize instance of HowToSettingGuide class
        /// </summary>
        public HowToSettingGuide(StartApplicationForm startAppForm, CommonInfoModel commonInfo, List<BuildingEquipInfoModel> lstBuildingEquipInfo, List<BuildingInfoModel> lstBuildingInfo)
        {
            InitializeComponent();
            this.startAppForm = startAppForm;
            PdfCreatorPresent pdfCreator = new PdfCreatorPresent();
            // Only references are stored, so changes the caller makes to these objects or lists
            // after construction appear in the PDFs printed on later clicks.
            _commonInfo = commonInfo;
            _lstBuildingEquipInfo = lstBuildingEquipInfo;
            _lstBuildingInfo = lstBuildingInfo;
        }
        #endregion

        #region Private functions

        /// <summary>
        /// Event click for btnOverview
        /// </summary>
        private void btnOverview_Click(object sender, EventArgs e)
        {
            PdfCreatorPresent pdfCreator = new PdfCreatorPresent();
            // The result is an integer status code; only RSP_NORMAL counts as success.
            int ret = pdfCreator.PrintProgramOverview();
            if (ret != (int)CMEnum.RESPONSER.RSP_NORMAL)
            {
                // Every failing code gets the same popup, with an empty second argument, so the
                // exact code is not shown to the user.
                CMFunction.HandleResult((int)CMEnum.POPUP.PUP_PDF_HAS_ERROR, string.Empty);
            }
        }

        /// <summary>
        /// Event click for btnDeliveryRoom
        /// </summary>
        private void btnDeliveryRoom_Click(object sender, EventArgs e)
        {
            PdfCreatorPresent pdfCreator = new PdfCreatorPresent();
            int ret = pdfCreator.PrintDataUsing();
            if (ret != (int)CMEnum.RESPONSER.RSP_NORMAL)
            {
                CMFunction.HandleResult((int)CMEnum.POPUP.PUP_PDF_HAS_ERROR, string.Empty);
            }
        }

        /// <summary>
        /// Event click for btnCallCenter
        /// </summary>
        private void btnCallCenter_Click(object sender, EventArgs e)
        {
            PdfCreatorPresent pdfCreator = new PdfCreatorPresent();
            // Unlike the first two guides, this one is filled from the stored common info and
            // building equipment lists, then written with the given resource path.
            int ret = pdfCreator.PrintCallCenterInfo(_commonInfo, _lstBuildingEquipInfo, @"Resource\Call center information.pdf");
            if (ret != (int)CMEnum.RESPONSER.RSP_NORMAL)
            {
                CMFunction.HandleResult((int)CMEnum.POPUP.PUP_PDF_HAS_ERROR, string.Empty);
            }
        }

        /// <summary>
        /// Event click for btnIPCamera
        /// </summary>
        private void btnIPCamera_Click(object sender, EventArgs e)
        {
            PdfCreatorPresent pdfCreator = new PdfCreatorPresent();
            int ret = pdfCreator.PrintIPCameraInfo(_commonInfo, _lstBuildingEquipInfo, @"Resource\IP Camera information.pdf");
            if (ret != (int)CMEnum.RESPONSER.RSP_NORMAL)
            {
                CMFunction.HandleResult((int)CMEnum.POPUP.PUP_PDF_HAS_ERROR, string.Empty);
            }
        }

        /// <summary>
        /// Event click for btnNVR
        /// </summary>
        private void btnNVR_Click(object sender, EventArgs e)
        {

            PdfCreatorPresent pdfCreator = new PdfCreatorPresent();
            int ret = pdfCreator.PrintNVRInfo(_commonInfo, _lstBuildingEquipInfo, @"Resource\Network video record information.pdf");
            if (ret != (int)CMEnum.RESPONSER.RSP_NORMAL)
            {
                CMFunction.HandleResult((int)CMEnum.POPUP.PUP_PDF_HAS_ERROR, string.Empty);
            }
        }

        /// <summary>
        /// Event click for btnOther
        /// </summary>
        private void btnOther_Click(object sender, EventArgs e)
        {
            PdfCreatorPresent pdfCreator = new PdfCreatorPresent();
            // The row count starts from the IntCCCount and IntLSCount totals, and the loops below
            // add room and equipment rows to it.
            int intColRow = _commonInfo.IntCCCount + _commonInfo.IntLSCount;
            for (int i = 0; i < _lstBuildingInfo.Count; i++)
            {
                // Buildings with no floor list and floors with no room list are skipped and add
                // nothing.
                if (_lstBuildingInfo[i].LstFloorInfo != null)
                {
                    for (int j = 0; j < _lstBuildingInfo[i].LstFloorInfo.Count; j++)
                    {
                        if (_lstBuildingInfo[i].LstFloorInfo[j].LstRoomInfo != null)
                        {
                            for (int k = 0; k < _lstBuildingInfo[i].LstFloorInfo[j].LstRoomInfo.Count; k++)
                            {
                                // Each room adds its door count, its device count and one more
                                // row; a room with 2 doors and 3 devices adds 6.
                                intColRow += _lstBuildingInfo[i].LstFloorInfo[j].LstRoomInfo[k].IntDoor + _lstBuildingInfo[i].LstFloorInfo[j].LstRoomInfo[k].LstDeviceInfo.Count + 1;
                            }
                        }
                    }
                }
            }

            for (int i = 0; i < _lstBuildingEquipInfo.Count; i++)
            {
                if (_lstBuildingEquipInfo[i].LstEquipInfo != null)
                {
                    for (int j = 0; j < _lstBuildingEquipInfo[i].LstEquipInfo.Count; j++)
                    {
                        // The comparison is exact and case-sensitive, so only entries named
                        // exactly "IP Camera" or "NVR" are left out; every other equipment entry
                        // adds one row.
                        if (!_lstBuildingEquipInfo[i].LstEquipInfo[j].StrEquipName.Equals("IP Camera") && !_lstBuildingEquipInfo[i].LstEquipInfo[j].StrEquipName.Equals("NVR"))
                        {
                            intColRow += 1;
                        }
                    }
                }
            }

            // The count plus OTH_COUNT extra rows is capped at OTH_MAX_COUNT, so with counts near
            // the limit the PDF gets exactly OTH_MAX_COUNT rows rather than the sum.
            if ((intColRow + (int)CMEnum.OTHER.OTH_COUNT) > (int)CMEnum.OTHER.OTH_MAX_COUNT)
            {
                intColRow = (int)CMEnum.OTHER.OTH_MAX_COUNT;
            }
            else
            {
                intColRow = intColRow + (int)CMEnum.OTHER.OTH_COUNT;
            }

            int ret = pdfCreator.PrintOtherInfo(_commonInfo, intColRow, @"Resource\Others information.pdf");
            if (ret != (int)CMEnum.RESPONSER.RSP_NORMAL)
            {
                CMFunction.HandleResult((int)CMEnum.POPUP.PUP_PDF_HAS_ERROR, string.Empty);
            }
        }
        #endregion

        private void btnLiftSetting_Click(object sender, EventArgs e)
        {
            PdfCreatorPresent pdfCreator = new PdfCreatorPresent();            
            // The lift data is fetched when the button is clicked, not in the constructor, so the
            // PDF shows the lift setting form's current model.
            BuildingLiftSettingDataModel liftSettingDatas = this.startAppForm.FrmLiftSettingForm.liftSettingDataModel;
            int ret = pdfCreator.PrintLiftSettingInfor(liftSettingDatas, _commonInfo, @"Resource\Lift Setting information.pdf");
            
            if (ret != (int)CMEnum.RESPONSER.RSP_NORMAL)
            {
                CMFunction.HandleResult((int)CMEnum.POPUP.PUP_PDF_HAS_ERROR, string.Empty);
            }
        }
    }
}

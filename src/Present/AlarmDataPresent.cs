/*
 * Keeps per-equipment alarm settings in step with the home-setting and detail sensor forms,
 * editing the caller's lists in place so the forms see each change. The first constructor fills in
 * default alarms when a new or imported setup is flagged or no alarms exist yet, then asks the
 * home form to display them. Its cell-change handler writes edited rows back. The second
 * constructor serves the detail form, whose OK handler swaps in an edited alarm by its number.
 */
using System.Collections.Generic;
using PCtool.Model;
using PCtool.View;

namespace PCtool.Present
{
	public class AlarmDataPresent
	{
		public HomeSettingForm _frmHomeSetting;
		public DetailSensorSettingControlForm _frmDetailSensorSettingControlForm;
		public readonly List<List<EquipmentSettingModel>> _lstEquipmentSettingModel;

		public List<List<AlarmSettingModel>> _lstAlarmSettingModel;
		public List<AlarmSettingModel> _lstAlarmSettingModelForm;

		public AlarmDataPresent(HomeSettingForm frmHomeSetting, List<List<EquipmentSettingModel>> lstEquipmentSettingModel, List<List<AlarmSettingModel>> lstAlarmSettingModel)
		{
			// On null input the constructor returns with every field left null, and the other
			// methods then fall through their own null checks.
			if (lstEquipmentSettingModel == null || lstAlarmSettingModel == null) return;

			_frmHomeSetting = frmHomeSetting;
			_lstEquipmentSettingModel = lstEquipmentSettingModel;
			_lstAlarmSettingModel = lstAlarmSettingModel;

			if (_frmHomeSetting.booNewOrImportAlarmSetting)
			{
				InitDataForAlarmSetting();
			}
			else if (_lstAlarmSettingModel.Count == 0)
			{
				InitDataForAlarmSetting();
			}
			_frmHomeSetting.DisplaylstAlarmSetting();
		}

		/// <summary>
		/// The equipment and per-equipment lists stay null here, so InitDataForAlarmSetting and the
		/// cell-change handler do nothing on an instance built this way.
		/// </summary>
		public AlarmDataPresent(DetailSensorSettingControlForm frmDetailSensorSettingControlForm, List<AlarmSettingModel> lstAlarmSettingModel)
		{
			if (lstAlarmSettingModel == null) return;

			_frmDetailSensorSettingControlForm = frmDetailSensorSettingControlForm;
			_lstAlarmSettingModelForm = lstAlarmSettingModel;
		}

		public void btnOK_Click(AlarmSettingModel AlarmSettingModel)
		{
			// Only the first entry whose IntAlarmNum matches is replaced; if none matches, the
			// list is left unchanged.
			if (_lstAlarmSettingModelForm == null || AlarmSettingModel == null) return;

			for (int i = 0; i < _lstAlarmSettingModelForm.Count; i++)
			{
				if (_lstAlarmSettingModelForm[i].IntAlarmNum == AlarmSettingModel.IntAlarmNum)
				{
					_lstAlarmSettingModelForm[i] = AlarmSettingModel;
					break;
				}
			}
		}

		public void InitDataForAlarmSetting()
		{
			if (_lstEquipmentSettingModel == null || _lstAlarmSettingModel == null) return;

			// Rebuilds the list with one inner list per equipment entry, each holding six alarms:
			// 1 Urgency, 2 Emergency, 3 Door Bell and 4 to 6 IR, all of type NO with no delay.
			_lstAlarmSettingModel.Clear();

			for (int i = 0; i < _lstEquipmentSettingModel.Count; i++)
			{
				_lstAlarmSettingModel.Add(new List<AlarmSettingModel>());

				var alarmSettingModel = new AlarmSettingModel
				{
					IntAlarmNum = 1,
					StrTypeSensor = "Urgency",
					StrType = "NO",
					StrAlarmTiming = "No-Delay Alarm",
					StrDelay = "0s/0s"
				};
				_lstAlarmSettingModel[i].Add(alarmSettingModel);

				alarmSettingModel = new AlarmSettingModel
				{
					IntAlarmNum = 2,
					StrTypeSensor = "Emergency",
					StrType = "NO",
					StrAlarmTiming = "No-Delay Alarm",
					StrDelay = "0s/0s"
				};
				_lstAlarmSettingModel[i].Add(alarmSettingModel);

				alarmSettingModel = new AlarmSettingModel
				{
					IntAlarmNum = 3,
					StrTypeSensor = "Door Bell",
					StrType = "NO",
					StrAlarmTiming = "No-Delay Alarm",
					StrDelay = "0s/0s"
				};
				_lstAlarmSettingModel[i].Add(alarmSettingModel);

				// j runs from 3 to 5, which gives alarm numbers 4, 5 and 6.
				for (int j = 3; j < 6; j++)
				{
					alarmSettingModel = new AlarmSettingModel
					{
						IntAlarmNum = j + 1,
						StrTypeSensor = "IR",
						StrType = "NO",
						StrAlarmTiming = "No-Delay Alarm",
						StrDelay = "0s/0s"
					};
					_lstAlarmSettingModel[i].Add(alarmSettingModel);
				}
			}
		}

		public void dgvBuildingDataOfSensorSettingControl_CellValueChanged(int intBuilding, int intAlarmNo, AlarmSettingModel alarmSettingModel)
		{
			if (_lstEquipmentSettingModel == null || _lstAlarmSettingModel == null) return;

			// Both indexes are 1-based, so building 2, alarm 4 writes slot [1][3].
			_lstAlarmSettingModel[intBuilding - 1][intAlarmNo - 1] = alarmSettingModel;
		}
	}
}

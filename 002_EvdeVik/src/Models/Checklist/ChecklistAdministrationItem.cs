/*
 * Holds the selection state for the administration step of a checklist: the chosen administration
 * and trailer, checklist, inspection sheet, mileage, engine hours, a custom value and the app
 * location, raising a property change when a setter stores a new value. Choosing a new
 * administration while a SelectedAdministrationChanged handler is attached clears the chosen
 * sheet, zeroes the mileage and refilters AvailableInspectionSheets from InspectionSheetCollection
 * by vehicle type, and only then notifies that handler. Mileage is kept in kilometres internally
 * and converted to and from miles at the Mileage property when IsImperialSystem is set, which only
 * the constructor decides.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvdeVik.ApiService;
using EvdeVik.Helpers.Extensions;
using EvdeVik.Models.VehicleInspection;
using Microsoft.Maui.Devices.Sensors;

namespace EvdeVik.Models.Checklist
{
	public class ChecklistAdministrationItem : VehicleInspectionCommentItem
	{
		private readonly IApiManager _apiManager;

		public ChecklistAdministrationItem(ChecklistQuestionDTO questionDto, IApiManager apiManager, bool isImperial) :
			base(questionDto)
		{
			_apiManager = apiManager;
			// Goes through the private setter, and the field starts false, so the Mileage and
			// IsImperialSystem notifications are raised here only when isImperial is true.
			IsImperialSystem = isImperial;
		}

		private ObservableRangeCollection<Administration> _administrations;
		public ObservableRangeCollection<Administration> Administrations
		{
			get { return _administrations; }
			set
			{
				if (Equals(_administrations, value))
					return;

				_administrations = value;

				RaisePropertyChanged(nameof(Administrations));
			}
		}
		private ObservableRangeCollection<ChecklistDTO> _availableChecklists;
		public ObservableRangeCollection<ChecklistDTO> AvailableChecklists
		{
			get { return _availableChecklists; }
			set
			{
				if (Equals(_availableChecklists, value))
					return;

				_availableChecklists = value;

				RaisePropertyChanged(nameof(AvailableChecklists));
			}
		}

		private bool _isImperialSystem;
		public bool IsImperialSystem
		{
			get { return _isImperialSystem; }

			// Private, so the unit system is fixed for each instance by the constructor. Mileage
			// is notified too because the value it shows depends on this flag.
			private set
			{
				if (_isImperialSystem == value)
					return;

				_isImperialSystem = value;

				RaisePropertyChanged(nameof(Mileage));
				RaisePropertyChanged(nameof(IsImperialSystem));
			}
		}

		private ChecklistDTO _selectedChecklist;
		public ChecklistDTO SelectedChecklist
		{
			get { return _selectedChecklist; }
			set
			{
				if (Equals(_selectedChecklist, value))
					return;

				// A null value is ignored, so once a checklist is chosen this setter cannot clear
				// it.
				if (value != null)
				{
					_selectedChecklist = value;

					RaisePropertyChanged(nameof(SelectedChecklist));
				}
			}
		}

		/// <summary>
		/// Full set of sheets that UpdateAppliccableInspectionSheets filters;
		/// AvailableInspectionSheets holds the filtered subset.
		/// </summary>
		private List<VehicleInspectionCustomSheetDTO> _inspectionSheetCollection = new();
		public List<VehicleInspectionCustomSheetDTO> InspectionSheetCollection
		{
			get { return _inspectionSheetCollection; }
			set
			{
				if (Equals(_inspectionSheetCollection, value))
					return;

				_inspectionSheetCollection = value;

				RaisePropertyChanged(nameof(InspectionSheetCollection));
			}
		}
		private ObservableRangeCollection<VehicleInspectionCustomSheetDTO> _availableInspectionSheets = new();
		public ObservableRangeCollection<VehicleInspectionCustomSheetDTO> AvailableInspectionSheets
		{
			get { return _availableInspectionSheets; }
			set
			{
				if (Equals(_availableInspectionSheets, value))
					return;

				_availableInspectionSheets = value;

				RaisePropertyChanged(nameof(AvailableInspectionSheets));
			}
		}
		public VehicleInspectionCustomSheetDTO SelectedInspectionSheet
		{
			get { return _selectedInspectionSheet; }
			set
			{
				if (Equals(_selectedInspectionSheet, value))
					return;

				// Null is ignored here, so clearing has to go through
				// ResetSelectedInspectionSheet. The changed handler runs before the property
				// notification.
				if (value != null)
				{
					_selectedInspectionSheet = value;
					SelectedInspectionSheetChanged?.Invoke(this, value);
					RaisePropertyChanged(nameof(SelectedInspectionSheet));
				}
			}
		}
		private VehicleInspectionCustomSheetDTO _selectedInspectionSheet;
		/// <summary>
		/// Plain delegate field, invoked with the new sheet, or with null on reset.
		/// </summary>
		public EventHandler<VehicleInspectionCustomSheetDTO> SelectedInspectionSheetChanged;

		private decimal? _customFieldValue;
		public decimal? CustomFieldValue
		{
			get { return _customFieldValue; }
			set
			{
				if (_customFieldValue == value)
					return;

				_customFieldValue = value;

				RaisePropertyChanged(nameof(CustomFieldValue));
			}
		}

		/// <summary>
		/// Skips the setter's equality and null guards, so the handler is invoked with null even
		/// when no sheet was selected.
		/// </summary>
		public void ResetSelectedInspectionSheet()
		{
			_selectedInspectionSheet = null;
			SelectedInspectionSheetChanged?.Invoke(this, _selectedInspectionSheet);
			RaisePropertyChanged(nameof(SelectedInspectionSheet));
		}
		private decimal? _engineTotalHoursValue;
		public decimal? EngineTotalHoursValue
		{
			get { return _engineTotalHoursValue; }
			set
			{
				if (_engineTotalHoursValue == value)
					return;

				_engineTotalHoursValue = value;

				RaisePropertyChanged(nameof(EngineTotalHoursValue));
			}
		}
		private Administration _selectedAdministration;
		public Administration SelectedAdministration
		{
			get { return _selectedAdministration; }
			set
			{
				if (Equals(_selectedAdministration, value))
					return;

				if (value != null)
				{
					_selectedAdministration = value;

					RaisePropertyChanged(nameof(SelectedAdministration));

					// The follow-up steps run only when a handler is attached; without one, the
					// sheet, mileage and available sheets stay as they were.
					if (SelectedAdministrationChanged != null)
					{
						// The sheet and mileage are cleared and the sheet list refiltered before
						// the handler sees the new administration. Mileage = 0 goes through the
						// unit-aware setter, so zero kilometres is stored in either system.
						ResetSelectedInspectionSheet();
						Mileage = 0;
						UpdateAppliccableInspectionSheets();
						SelectedAdministrationChanged(this, _selectedAdministration);
					}
				}
			}
		}

		public void UpdateAppliccableInspectionSheets()
		{
			// With an empty collection nothing happens, and AvailableInspectionSheets keeps its
			// previous contents.
			if (InspectionSheetCollection.Count > 0)
			{
				var applicableVehicleType = VehicleInspectionSheetApplicableVehicleType.None;

				// A null administration or an unlisted type falls through to LightVehicle.
				// Example: a Trailer administration maps to TruckAndTrailer, the same as
				// HeavyVehicle, so only sheets marked TruckAndTrailer stay available.
				switch (SelectedAdministration?.Type)
				{
					case AdministrationType.HeavyVehicle:
					case AdministrationType.Trailer:
						applicableVehicleType = VehicleInspectionSheetApplicableVehicleType.TruckAndTrailer;
						break;
					case AdministrationType.Equipment:
						applicableVehicleType = VehicleInspectionSheetApplicableVehicleType.Equipment;
						break;
					case AdministrationType.Bike:
						applicableVehicleType = VehicleInspectionSheetApplicableVehicleType.Bike;
						break;
					case AdministrationType.LightVehicle:
					default:
						applicableVehicleType = VehicleInspectionSheetApplicableVehicleType.LightVehicle;
						break;
				}

				AvailableInspectionSheets.ReplaceRange(InspectionSheetCollection.Where(x => x.ApplicableVehicleType == applicableVehicleType));
			}
		}

		private Administration _selectedTrailer;
		public Administration SelectedTrailer
		{
			get { return _selectedTrailer; }
			set
			{
				if (Equals(_selectedTrailer, value))
					return;

				_selectedTrailer = value;

				RaisePropertyChanged(nameof(SelectedTrailer));
			}
		}

		public EventHandler<Administration> SelectedAdministrationChanged;

		/// <summary>
		/// Backing store kept in kilometres; Mileage converts on read and write when
		/// IsImperialSystem is true.
		/// </summary>
		private decimal? _mileage;

		/// <summary>
		/// A non-null value goes straight into the kilometre store, skipping the miles conversion
		/// of the Mileage setter; null is routed through that setter to clear the value.
		/// </summary>
		public void SetMileageAsKm(decimal? mileage)
		{
			if (mileage != null)
			{
				_mileage = mileage.Value;
				RaisePropertyChanged(nameof(Mileage));
			}
			else
			{
				Mileage = null;
			}
		}

		/// <summary>
		/// Raw kilometre value, with a missing mileage read as 0.
		/// </summary>
		public decimal MileageAsKm => _mileage ?? 0;
		public decimal? Mileage
		{
			get
			{
				if (IsImperialSystem)
				{
					// In imperial mode the stored kilometres are converted to miles on every read
					// via ConvertKmToMiles.
					return _mileage?.ConvertKmToMiles();
				}

				return _mileage;
			}
			set
			{
				if (_mileage == value)
					return;

				if (value == null)
				{
					_mileage = null;

					RaisePropertyChanged(nameof(Mileage));
				}
				else if (IsImperialSystem)
				{
					// Incoming imperial values are taken as miles and converted back to kilometres
					// before they are stored.
					_mileage = value.Value.ConvertMilesToKm();

					RaisePropertyChanged(nameof(Mileage));
				}
				else
				{
					_mileage = value ?? null;

					RaisePropertyChanged(nameof(Mileage));
				}
			}
		}

		private Location _appLocation;

		public Location AppLocation
		{
			get { return _appLocation; }
			set
			{
				if (_appLocation == value)
					return;

				_appLocation = value;

				RaisePropertyChanged(nameof(AppLocation));
			}
		}

		private string _appLocationAddress;

		public string AppLocationAddress
		{
			get { return _appLocationAddress; }
			set
			{
				// Ordinal comparison, so a change of case alone counts as a new address.
				if (string.Equals(_appLocationAddress, value, StringComparison.Ordinal))
					return;

				_appLocationAddress = value;

				RaisePropertyChanged(nameof(AppLocationAddress));
			}
		}
	}
}

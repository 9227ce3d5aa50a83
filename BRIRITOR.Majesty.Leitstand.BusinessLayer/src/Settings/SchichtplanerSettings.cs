/*
 * Holds two scheduler view settings, where the zoom step falls back to 60 whenever it is zero.
 */
namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings {
	public class SchichtplanerSettings {
		#region Private Fields

		private int _ZoomStep;

		#endregion Private Fields

		#region Public Properties

		public bool KonflikteShowed { get; set; }

		public int ZoomStep {
			get {
				// Zero counts as unset, so assigning 0 reads back as 60, and negative values pass
				// through unchanged.
				if (_ZoomStep == 0) {
					_ZoomStep = 60;
				}
				return _ZoomStep;
			}
			set {
				_ZoomStep = value;
			}
		}

		#endregion Public Properties
	}
}

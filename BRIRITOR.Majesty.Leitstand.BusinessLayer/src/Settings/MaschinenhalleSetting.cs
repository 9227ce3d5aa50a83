/*
 * Serializable holder for a list of machine-hall business objects, whose getter creates an empty
 * list on first read, so reading the property never yields null.
 */
using System;
using System.Collections.Generic;

using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects.Maschinenhalle;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings {
	[Serializable]
	public class MaschinenhalleSetting {
		private List<ubBoMaschinenhalle> _listMaschinenhallen;

		public List<ubBoMaschinenhalle> ListMaschinenhallen {
			get {
				// A null passed to the setter is also replaced by a new empty list on the next
				// read.
				if (_listMaschinenhallen == null) {
					_listMaschinenhallen = new List<ubBoMaschinenhalle>();
				}
				return _listMaschinenhallen;
			}
			set {
				_listMaschinenhallen = value;
			}
		}
	}
}

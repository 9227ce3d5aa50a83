/*
 * Base of the business objects: a Guid ID, an optional custom ID, a dirty flag, and a lazily
 * created ExpandoObject for extra fields. The reflection helpers find properties carrying the
 * Identifier or KW marker and look up the shared instance with the same ID in DataStoreManager.
 * ubRefresh copies state from another object of the same type into this one. It skips a fixed set
 * of named properties, keeps ID, and handles nested business objects by swapping in the matching
 * store instance or by copying recursively.
 */
using System;
using System.Dynamic;
using System.Linq;
using System.Reflection;
using System.Web.Script.Serialization;
using System.Xml.Serialization;
using Microsoft.CSharp.RuntimeBinder;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects
{
    [Serializable]
    public class ubBoBase
    {
        /// <summary>
        /// NonSerialized keeps binary serialization from storing the ExpandoObject; XmlIgnore and
        /// ScriptIgnore on the property do the same for the XML and JavaScript serializers.
        /// </summary>
        [NonSerialized]
        private object _CustomFields;

        private Guid _ID;

        /// <summary>
        /// Marker read by isIDField; ubBoAufpo.Aufnr carries it.
        /// </summary>
        [System.AttributeUsage(AttributeTargets.Property)]
        public class IdentifierAttribute : System.Attribute
        {
            public IdentifierAttribute() { }
        }

        /// <summary>
        /// Marker read by isKWField; ubBoAufpo.LieferKW carries it.
        /// </summary>
        [System.AttributeUsage(AttributeTargets.Property)]
        public class KWAttribute : System.Attribute
        {
            public KWAttribute() { }
        }

        [XmlIgnore]
        [ScriptIgnore]
        public ExpandoObject CustomFields
        {
            // The field is filled on first read, so callers can add dynamic members without a null
            // check.
            get => (dynamic)(_CustomFields ?? (_CustomFields = new ExpandoObject()));

            set => _CustomFields = value;
        }

        public Guid ID
        {
            get => _ID;
            set => _ID = value;
        }

        public Guid IDCustom { get; set; }


        /// <summary>
        /// Returns the instance in DataStoreManager whose ID equals this object's ID, or null when
        /// there is none.
        /// </summary>
        public object GetItemFromDatastore()
        {
            var dsType = typeof(DataStoreManager);
            foreach (var property in dsType.GetProperties())
            {
                // Only static properties whose first generic argument is exactly this runtime type
                // are searched. A List<ubBoAufpo> matches a ubBoAufpo but not a subclass of it.
                if (property.PropertyType.GetGenericArguments().Any() == false ||
                    property.PropertyType.GetGenericArguments()[0] != GetType())
                {
                    continue;
                }

                // list has correct type
                var list = property.GetValue(null, null) as System.Collections.IList;
                // A matching property holding null ends the search at once with null. A non-null
                // list without a hit lets the loop go on to further matching properties.
                if (list == null)
                {
                    return null;
                }

                foreach (var item in list)
                {
                    // ID is looked up on the item's base type, where the inherited public ID of
                    // ubBoBase is still found.
                    var itemType = item.GetType().BaseType;
                    if (itemType == null)
                    {
                        continue;
                    }

                    var propID = itemType.GetProperty("ID");
                    if (propID == null)
                    {
                        continue;
                    }

                    // Items whose ID is null or not a Guid are passed over rather than compared.
                    var obj = propID.GetValue(item, null);

                    // ID ist not a Guid -> discard object
                    if (obj == null || obj.GetType() != typeof(Guid))
                    {
                        continue;
                    }

                    if (!(obj is Guid id))
                    {
                        continue;
                    }

                    if (id == ID)
                    {
                        return item;
                    }
                }
            }

            return null;
        }

        public bool isDirty { get; set; }


        /// <summary>
        /// True only when a public instance property has exactly this name, case-sensitively, and
        /// carries one IdentifierAttribute declared on the property itself. An unknown name gives
        /// false.
        /// </summary>
        public bool isIDField(string xName)
        {
            foreach (var propInfo in GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                var attributeCount = propInfo.GetCustomAttributes(typeof(IdentifierAttribute), false).Count();

                if (propInfo.Name != xName || attributeCount != 1)
                {
                    continue;
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Same check as isIDField, but for KWAttribute.
        /// </summary>
        public bool isKWField(string xName)
        {
            foreach (var propInfo in GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                var attributeCount = propInfo.GetCustomAttributes(typeof(KWAttribute), false).Count();

                if (propInfo.Name != xName || attributeCount != 1)
                {
                    continue;
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Refreshes the full nested depth.
        /// </summary>
        public void ubRefresh(object xRefObject)
        {
            ubRefresh(xRefObject, false);
        }

        /// <summary>
        /// Copies each property from xRefObject into this object. xRefObject is read through this
        /// type's PropertyInfo objects, so it must be an instance of the same type. Simple values
        /// are copied by assignment, so reference-type values end up shared.
        /// </summary>
        public void ubRefresh(object xRefObject, bool xJustTopLevel)
        {
            var myPropiertiesType = GetType().GetProperties();

            foreach (var propInfo in myPropiertiesType)
            {
                // Every property named in these lists is left untouched, as is any property whose
                // type lives in the presentation-layer namespace.
                if (propInfo.Name == "ArtikelItem" ||
                    propInfo.Name == "HerkunftItem" ||
                    propInfo.Name == "StuliItem" ||
                    propInfo.Name == "StrukturItem" ||
                    propInfo.Name == "StrukturItemConnected" ||
                    propInfo.Name == "StufenBetriebsauftragListe" ||
                    propInfo.PropertyType.Namespace == "BRIRITOR.Majesty.Leitstand.PresentationLayer.ubDbiObjects" ||
                    propInfo.Name == "VorAfoItem" ||
                    propInfo.Name == "NachAfoItem" ||
                    propInfo.Name == "NachAfoItemNurOffene" ||
                    propInfo.Name == "dbiRefArbgang" ||
                    propInfo.Name == "PruefplanVorhanden" ||
                    propInfo.Name == "PruefplanVorhandenMitDruckAufMassblatt" ||
                    propInfo.Name == "VorAfoItemOhneBedingung" ||
                    propInfo.Name == "NachAfoItemOhneBedingung" ||
                    propInfo.Name == "VorAfoItemNurOffene" ||
                    propInfo.Name == "ubBoKommissionierungsInfoItem" ||
                    propInfo.Name == "HauptBAItem" ||
                    propInfo.Name == "KommissionierungsInfoItem" ||
                    propInfo.Name == "ubBoKommissionierungsInfoItemArbeitsgang" ||
                    propInfo.Name == "Ahmenge" ||
                    propInfo.Name == "Ahbestmenge" ||
                    propInfo.Name == "AlternativeMaschinen" ||
                    propInfo.Name == "DbiRefArbgangAddedToGraphic" ||
                    propInfo.Name == "DbiRefArbgangLocked" ||
                    propInfo.Name == "SplittArbgangItem" ||
                    propInfo.Name == "KinderBAListe" ||
                    propInfo.Name == "StammVarianten" ||
                    propInfo.Name == "ISTArbeitsgangItem" ||
                    propInfo.Name == "NaechsterArbeitsgangItem" ||
                    propInfo.Name == "ubFruehesterBeginn" ||
                    propInfo.Name == "ubSpaetestesEnde" ||
                    propInfo.Name == "FruehsterBeginnKonsistenz" ||
                    propInfo.Name == "ubFruehesterBeginnOhnePassiveVorgaenger" ||
                    propInfo.Name == "OffeneBestellungen" ||
                    propInfo.Name == "OffeneMaterialBestellungen" ||
                    propInfo.Name == "DifferenztageBetriebsauftragstartMaterialLiefertermin" ||
                    propInfo.Name == "Ankuendigungen" ||
                    propInfo.Name == "AngekuendigteBestellungen" ||
                    propInfo.Name == "WareneingangGebucht" ||
                    propInfo.Name == "RessourcenListe" ||
                    propInfo.Name == "GleicheArtikelBA" ||
                    propInfo.Name == "GleicheArtikelBAAnz" ||
                    propInfo.Name == "BDEItem" ||
                    propInfo.Name == "ZeichindexItem" ||
                    propInfo.Name == "ZugeordneteChildBetriebsauftraege" ||
                    propInfo.Name == "ZugeordneteParentBetriebsauftraege" ||
                    propInfo.Name == "StundenSeitLetzterAnmeldung" ||
                    propInfo.Name == "StundenSeitLetzterAbmeldung" ||
                    propInfo.Name == "Sachkonto" ||
                    propInfo.Name == "SachkontoSettings" ||
                    propInfo.Name == "WerkzeugListe" ||
                    propInfo.Name == "DivisorMengen" ||
                    propInfo.Name == "FruehsterKundenkommissionsTermin" ||
                    propInfo.Name == "IstBetriebsauftragMachbar" ||
                    propInfo.Name == "SpaetesterBAStart" ||
                    propInfo.Name == "Arbeitsgangstartszenario" ||
                    propInfo.Name == "ArbeitsgangstartszenarioWochentag" ||
                    propInfo.Name == "Planungsstellvertretermitglieder")
                {
                    continue;
                }

                // Custom fields are carried over only when the VFP backend is off.
                if (propInfo.Name == "CustomFields" && SettingsHelper.MainSetting.MajestyVFPAktiv)
                {
                    continue;
                }


                if (propInfo.Name == "SpezifischerArbeitsgangStatus" ||
                    propInfo.Name == "ubBoVerbrauchswerte" ||
                    propInfo.Name == "ApsInformationItem" ||
                    propInfo.Name == "ubApsInformationItemArbeitsgang" ||
                    propInfo.Name == "TerminierungsDetailLive" ||
                    propInfo.Name == "OffeneArbeitsgaengeImLeitstand" ||
                    propInfo.Name == "KonfliktArbeitsgang" ||
                    propInfo.Name == "AktiverGeplanterVorarbeitsgang" ||
                    propInfo.Name == "isDirty")
                {
                    continue;
                }

                // Nested business objects are handled in one of three ways. If both sides are set
                // and their IDs differ, this side receives the store instance with the reference's
                // ID, which is null when the store has none. If the reference side is null, this
                // side becomes null. Otherwise their fields are copied in place, unless
                // xJustTopLevel is set. The Guid check always passes for ubBoBase types, since ID
                // is a Guid.
                if (propInfo.PropertyType.Namespace == "BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects")
                {
                    // nur dann wenn eine UNIQUEIDENTIFIER vorhanden ist: diese prüfen und andere subobjekt nimmt wert vom datastore
                    if (myPropiertiesType.FirstOrDefault(xF => xF.PropertyType == typeof(Guid)) != null && propInfo.GetValue(xRefObject, null) != null && propInfo.GetValue(this, null) != null && (propInfo.GetValue(xRefObject, null) as ubBoBase).ID != (propInfo.GetValue(this, null) as ubBoBase).ID)
                    {
                        var val = propInfo.GetValue(xRefObject, null) as ubBoBase;
                        if (val != null)
                        {
                            propInfo.SetValue(this, val.GetItemFromDatastore(), null);
                        }
                    }
                    else if (propInfo.GetValue(xRefObject, null) == null)
                    {
                        propInfo.SetValue(this, null, null);
                    }
                    else if (!xJustTopLevel)
                    {
                        // If this side is null while the reference side is not, SetValueNested
                        // returns at once, so the property stays null.
                        SetValueNested(propInfo.GetValue(this, null), propInfo.GetValue(xRefObject, null));
                    }
                }
                else if (propInfo.CanWrite && propInfo.Name.ToUpper() != "ID")
                {
                    // ID is never overwritten, compared case-insensitively, and read-only
                    // properties are skipped. IDCustom is still copied.
                    propInfo.SetValue(this, propInfo.GetValue(xRefObject, null), null);
                }
            }
        }

        /// <summary>
        /// Copies property values from xObjHolder into xObject2Get with its own skip list. Unlike
        /// ubRefresh, it checks no IDs and never assigns null to nested business objects; it always
        /// descends into them.
        /// </summary>
        private static void SetValueNested(object xObject2Get, object xObjHolder)
        {
            // A null on either side ends this branch of the walk without changes.
            if (xObject2Get == null || xObjHolder == null)
            {
                return;
            }

            var objPropiertiesType = xObject2Get.GetType().GetProperties();

            foreach (var propInfo in objPropiertiesType)
            {
                if (propInfo.Name == "ArtikelItem" ||
                    propInfo.Name == "HerkunftItem" ||
                    propInfo.Name == "StuliItem" ||
                    propInfo.Name == "StrukturItem" ||
                    propInfo.Name == "StrukturItemConnected" ||
                    propInfo.Name == "StufenBetriebsauftragListe" ||
                    propInfo.Name == "VorAfoItem" ||
                    propInfo.Name == "NachAfoItemNurOffene" ||
                    propInfo.Name == "VorAfoItemOhneBedingung" ||
                    propInfo.Name == "NachAfoItemOhneBedingung" ||
                    propInfo.Name == "VorAfoItemNurOffene" ||
                    propInfo.Name == "PruefplanVorhanden" ||
                    propInfo.Name == "PruefplanVorhandenMitDruckAufMassblatt" ||
                    propInfo.Name == "KommissionierungsInfoItem" ||
                    propInfo.Name == "ubFruehesterBeginn" ||
                    propInfo.Name == "ubSpaetestesEnde" ||
                    propInfo.Name == "FruehsterBeginnKonsistenz" ||
                    propInfo.Name == "ubFruehesterBeginnOhnePassiveVorgaenger" ||
                    propInfo.Name == "Ahmenge" ||
                    propInfo.Name == "Ahbestmenge" ||
                    propInfo.Name == "HauptBAItem" ||
                    propInfo.Name == "AlternativeMaschinen" ||
                    propInfo.Name == "SplittArbgangItem" ||
                    propInfo.Name == "KinderBAListe" ||
                    propInfo.Name == "StammVarianten" ||
                    propInfo.Name == "ubBoKommissionierungsInfoItemArbeitsgang" ||
                    propInfo.Name == "ISTArbeitsgangItem" ||
                    propInfo.Name == "NaechsterArbeitsgangItem" ||
                    propInfo.Name == "OffeneBestellungen" ||
                    propInfo.Name == "OffeneMaterialBestellungen" ||
                    propInfo.Name == "DifferenztageBetriebsauftragstartMaterialLiefertermin" ||
                    propInfo.Name == "Ankuendigungen" ||
                    propInfo.Name == "AngekuendigteBestellungen" ||
                    propInfo.Name == "WareneingangGebucht" ||
                    propInfo.Name == "RessourcenListe" ||
                    propInfo.Name == "GleicheArtikelBA" ||
                    propInfo.Name == "GleicheArtikelBAAnz" ||
                    propInfo.Name == "OffeneArbeitsgaengeImLeitstand" ||
                    propInfo.Name == "BDEItem" ||
                    propInfo.Name == "ZugeordneteChildBetriebsauftraege" ||
                    propInfo.Name == "ZugeordneteParentBetriebsauftraege" ||
                    propInfo.Name == "Planungsstellvertretermitglieder" ||
                    propInfo.Name == "Sachkonto" ||
                    propInfo.Name == "SachkontoSettings" ||
                    propInfo.Name == "WerkzeugListe" ||
                    propInfo.Name == "DivisorMengen" ||
                    propInfo.Name == "FruehsterKundenkommissionsTermin" ||
                    propInfo.Name == "ApsInformationItem" ||
                    propInfo.Name == "ubApsInformationItemArbeitsgang" ||
                    propInfo.Name == "IstBetriebsauftragMachbar" ||
                    propInfo.Name == "SpaetesterBAStart")
                {
                    continue;
                }

                // Custom fields are carried over only when the VFP backend is off.
                if (propInfo.Name == "CustomFields" && SettingsHelper.MainSetting.MajestyVFPAktiv)
                {
                    continue;
                }


                if (propInfo.Name == "SpezifischerArbeitsgangStatus" ||
                    propInfo.Name == "Arbeitsgangstartszenario" ||
                    propInfo.Name == "ArbeitsgangstartszenarioWochentag" ||
                    propInfo.Name == "TerminierungsDetailLive" ||
                    propInfo.Name == "KonfliktArbeitsgang" ||
                    propInfo.Name == "AktiverGeplanterVorarbeitsgang" ||
                    propInfo.Name == "isDirty")
                {
                    continue;
                }

                if (propInfo.PropertyType.Namespace == "BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects")
                {
                    // Recurses on the pair of sub-objects; the recursion ends where either side is
                    // null.
                    SetValueNested(propInfo.GetValue(xObject2Get, null), propInfo.GetValue(xObjHolder, null));
                }
                else if (propInfo.CanWrite && propInfo.Name.ToUpper() != "ID")
                {
                    // As in ubRefresh, ID and read-only properties stay as they are; everything
                    // else is assigned directly.
                    propInfo.SetValue(xObject2Get, propInfo.GetValue(xObjHolder, null), null);
                }
            }
        }
    }
}

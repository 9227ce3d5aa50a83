using System;

namespace BRIRITOR.Definitions.Reflection {

    /// <summary>
    /// Mit dieser Attribute Klasse kann man öffentliche Eigenschaften
    /// mit ID und Namen versehen, un z.B. in Listen etc. auszugeben, Dict aufzufülen
    /// und vieles mehr.
    /// </summary>
    /// <example>
    ///              [Function("FF89095F-D70A-49C1-B76C-4164644C13D1", "Tester AAA")]
    ///              public static bool xFachtlicheRichtigkeitsprüfung(ref ArrayList xFehlercd, ref TestResult xTestResult) {
    ///            
    ///              Wenn dieses Attribute an einer Function oder Prozedur oder auch an einem simplen Member dranhängt,
    ///              kann man mit den genannten Möglichkeiten danach suchen.
    /// <para>        
    /// es sind drei Parameter möglich:
    /// 1: Typenangabe 
    /// 2: GUID
    /// 3: Name (im Klartext.)
    /// <para>
    ///                  [Function(EFunction.IDeklarationsuebersichtMeldung, "DKR S7: Fachliche Prüfung Deklarationsübersicht anzeigen")]
    ///                  [Function(EFunction.IDeklarationsuebersichtStat, "Summen-Zeile anzeigen")]
    ///                  public static bool Show3Line_DKR() {
    /// </para>
    /// 
    /// </example>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]

    public class FunctionAttribute : System.Attribute {
        /// <summary>
        /// Constructor. Init the Attribute as BRIRITOR Funktion.
        /// </summary>
        /// <param name="xId">ID of the funtion.</param>
        public FunctionAttribute(string xId, string xName) {
            // The id must be a string that Guid can parse; a malformed value throws here, when the
            // attribute is read by reflection.
            Name                                    = xName;
            ID                                      = new Guid(xId);
        }

        /// <summary>
        /// Read-only: the Guid parsed in the constructor is the stable identity by which a function
        /// is looked up.
        /// </summary>
        public Guid ID {
            get;
        } //ID

        /// <summary>
        /// Name der Fun, die von GetFunctionlist bzw. GetFunctionGroupList 
        /// exakt so zurück geliefert wird.
        /// </summary>
        public string Name {
            get;
        } //Name

    } //FunctionAttribute
}

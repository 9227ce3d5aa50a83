/*
 * Color marking for one operation, keyed by Arbposnr and order number.
 */
using System;
using System.Drawing;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects
{
    public class ubBoZugMarkierung
    {
        public int Arbposnr { get; set; }
        public Int64 Betaufnr { get; set; }
        public Color Color { get; set; }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Core = System.Linq.Dynamic.Core;

namespace BRIRITOR.Utilities.Linq
{
    /// <summary>Eine Eigenschaft (Name und Typ) einer zur Laufzeit erzeugten Klasse.</summary>
    public class DynamicProperty
    {
        public DynamicProperty(string xName, Type xType)
        {
            Name = xName ?? throw new ArgumentNullException(nameof(xName));
            Type = xType ?? throw new ArgumentNullException(nameof(xType));
        }

        public string Name { get; }

        public Type Type { get; }
    }

    /// <summary>
    /// Erzeugt Klassen mit den angegebenen Eigenschaften (über System.Linq.Dynamic.Core); gleiche
    /// Eigenschaftslisten (<see cref="Signature"/>) liefern denselben Typ.
    /// </summary>
    public class ClassFactory
    {
        public static readonly ClassFactory Instance = new ClassFactory();

        private readonly Dictionary<Signature, Type> _Classes = new Dictionary<Signature, Type>();

        private ClassFactory()
        {
        }

        public Type GetDynamicClass(IEnumerable<DynamicProperty> xProperties)
        {
            var lSignature = new Signature(xProperties);
            lock (_Classes)
            {
                if (!_Classes.TryGetValue(lSignature, out Type lType))
                {
                    lType = Core.DynamicClassFactory.CreateType(lSignature.Properties.Select(x => new Core.DynamicProperty(x.Name, x.Type)).ToList(), true);
                    _Classes.Add(lSignature, lType);
                }
                return lType;
            }
        }
    }

    /// <summary>
    /// Liest einen Ausdruck in der Dynamic-LINQ-Syntax (z.B. "Menge &gt; 10 and Status == @0"):
    /// Eigenschaften des unbenannten Parameters ("it") direkt, Werte über @0, @1, ….
    /// </summary>
    public class ExpressionParser
    {
        private readonly Core.Parser.ExpressionParser _Parser;

        public ExpressionParser(ParameterExpression[] xParameters, string xExpression, object[] xValues)
        {
            _Parser = new Core.Parser.ExpressionParser(xParameters, xExpression, xValues, Core.ParsingConfig.Default);
        }

        /// <summary>Der Ausdruck, umgewandelt in xResultType (null: Typ des Ausdrucks).</summary>
        public Expression Parse(Type xResultType) => _Parser.Parse(xResultType, true);
    }
}

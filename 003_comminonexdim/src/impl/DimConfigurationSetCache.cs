/*
 * Cache for configuration sets that keys each set by its unchanged getUuid value and names that
 * key "uuid", in contrast to the condition cache, which keys by ID.
 */
using System;
using com.minonex.dim;
using System.Runtime.InteropServices;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
namespace com.minonex.dim.impl {
    [ComVisible(false)]
    [JavaFlags(32)]
    public class DimConfigurationSetCache :DimObjectCache{
        [JavaFlags(4)]
        public override String generateKey(String rawIdentifier){
            return rawIdentifier;
        }
        [JavaFlags(4)]
        public override String obtainRawIdentifier(Object obj){
            return ((IDimConfigurationSet)obj).getUuid();
        }
        [JavaFlags(4)]
        public override String getRawIdentifierName(){
            return "uuid";
        }
	    [JavaFlags(0)]
		public DimConfigurationSetCache(){
		}
	}
}

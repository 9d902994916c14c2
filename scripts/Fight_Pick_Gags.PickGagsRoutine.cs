/*
 * Wraps a coroutine of the owning Fight_Pick_Gags as a reusable generator of WaitForSeconds
 * values. The routine stores only the owner. Each enumeration gets a fresh PickGagsEnumerator that
 * keeps its own index, count and name-array fields.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang;
using UnityEngine;
using UnityEngine.UI;

public partial class Fight_Pick_Gags : MonoBehaviour
{
    [Serializable]
    internal sealed partial class PickGagsRoutine : GenericGenerator<WaitForSeconds>
    {
        internal Fight_Pick_Gags owner;
        public PickGagsRoutine(Fight_Pick_Gags owner) => this.owner = owner;
        /// <summary>
        /// Each call builds a new enumerator, so enumerating the routine twice gives two
        /// independent sequences that share only the owner.
        /// </summary>
        public override IEnumerator<WaitForSeconds> GetEnumerator() => new PickGagsEnumerator(owner);
        [Serializable]
        internal sealed partial class PickGagsEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
        {
            internal int firstIndex;
            internal int firstCount;
            internal string[] firstNames;
            internal int secondIndex;
            internal int secondCount;
            internal string[] secondNames;
            internal int thirdIndex;
            internal int thirdCount;
            internal int fourthIndex;
            internal int fourthCount;
            internal int fifthIndex;
            internal int fifthCount;
            internal Fight_Pick_Gags owner;
            public PickGagsEnumerator(Fight_Pick_Gags owner) => this.owner = owner;
        }
    }
}

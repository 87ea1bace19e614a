/*
 * Unpacks the LZMA-alone data that SevenZipHelper writes: five property bytes (lc, lp, pb and the
 * dictionary size), the unpacked length as eight little-endian bytes, then the range-coded stream.
 * LZMA.decompress takes the bytes and gives the unpacked bytes.
 */
var LZMA = (function () {
    function decompress(data) {
        var props = data[0];
        var lc = props % 9, lp = Math.floor(props / 9) % 5, pb = Math.floor(props / 45);
        var outSize = 0, unknownSize = true;
        for (var i = 12; i >= 5; i--) {
            outSize = outSize * 256 + data[i];
            if (data[i] !== 0xFF) unknownSize = false;
        }
        if (unknownSize) outSize = Infinity;

        var pos = 13;
        var range = 0xFFFFFFFF, code = 0;
        pos++;
        for (i = 0; i < 4; i++) code = ((code * 256) + data[pos++]) >>> 0;

        function normalize() {
            if (range < 0x1000000) {
                range = (range * 256) >>> 0;
                code = ((code * 256) + (pos < data.length ? data[pos++] : 0)) >>> 0;
            }
        }
        function bit(probs, index) {
            var bound = (range >>> 11) * probs[index];
            var result;
            if (code < bound) {
                range = bound;
                probs[index] += (2048 - probs[index]) >> 5;
                result = 0;
            } else {
                range = (range - bound) >>> 0;
                code = (code - bound) >>> 0;
                probs[index] -= probs[index] >> 5;
                result = 1;
            }
            normalize();
            return result;
        }
        function directBits(count) {
            var result = 0;
            for (var n = 0; n < count; n++) {
                range = range >>> 1;
                var b = code >= range ? 1 : 0;
                if (b) code = (code - range) >>> 0;
                result = result * 2 + b;
                normalize();
            }
            return result;
        }
        function tree(probs, offset, bits) {
            var m = 1;
            for (var n = 0; n < bits; n++) m = m * 2 + bit(probs, offset + m);
            return m - (1 << bits);
        }
        function reverseTree(probs, offset, bits) {
            var m = 1, symbol = 0;
            for (var n = 0; n < bits; n++) {
                var b = bit(probs, offset + m);
                m = m * 2 + b;
                symbol |= b << n;
            }
            return symbol;
        }
        function probabilities(count) {
            var probs = new Uint16Array(count);
            for (var n = 0; n < count; n++) probs[n] = 1024;
            return probs;
        }
        function lengthDecoder() {
            var choice = probabilities(2), low = probabilities(16 << 3), mid = probabilities(16 << 3), high = probabilities(256);
            return function (posState) {
                if (!bit(choice, 0)) return tree(low, posState << 3, 3);
                if (!bit(choice, 1)) return 8 + tree(mid, posState << 3, 3);
                return 16 + tree(high, 0, 8);
            };
        }

        var literals = probabilities(0x300 << (lc + lp));
        var isMatch = probabilities(12 << 4), isRep = probabilities(12), isRepG0 = probabilities(12);
        var isRepG1 = probabilities(12), isRepG2 = probabilities(12), isRep0Long = probabilities(12 << 4);
        var posSlots = probabilities(4 << 6), posDecoders = probabilities(115), align = probabilities(16);
        var matchLength = lengthDecoder(), repLength = lengthDecoder();
        var out = new Uint8Array(isFinite(outSize) ? outSize : data.length * 8);
        var outPos = 0, state = 0, rep0 = 0, rep1 = 0, rep2 = 0, rep3 = 0;
        var pbMask = (1 << pb) - 1, lpMask = (1 << lp) - 1;

        function put(b) {
            if (outPos === out.length) {
                var bigger = new Uint8Array(out.length * 2);
                bigger.set(out);
                out = bigger;
            }
            out[outPos++] = b;
        }

        while (outPos < outSize) {
            var posState = outPos & pbMask;
            if (!bit(isMatch, (state << 4) + posState)) {
                var previous = outPos > 0 ? out[outPos - 1] : 0;
                var base = 0x300 * (((outPos & lpMask) << lc) + (previous >> (8 - lc)));
                var symbol = 1;
                if (state >= 7) {
                    var matchByte = out[outPos - rep0 - 1];
                    do {
                        var matchBit = (matchByte >> 7) & 1;
                        matchByte <<= 1;
                        var b = bit(literals, base + ((1 + matchBit) << 8) + symbol);
                        symbol = (symbol << 1) | b;
                        if (matchBit !== b) break;
                    } while (symbol < 0x100);
                }
                while (symbol < 0x100) symbol = (symbol << 1) | bit(literals, base + symbol);
                put(symbol - 0x100);
                state = state < 4 ? 0 : (state < 10 ? state - 3 : state - 6);
                continue;
            }
            var len;
            if (bit(isRep, state)) {
                if (!bit(isRepG0, state)) {
                    if (!bit(isRep0Long, (state << 4) + posState)) {
                        state = state < 7 ? 9 : 11;
                        put(out[outPos - rep0 - 1]);
                        continue;
                    }
                } else {
                    var distance;
                    if (!bit(isRepG1, state)) {
                        distance = rep1;
                    } else {
                        if (!bit(isRepG2, state)) {
                            distance = rep2;
                        } else {
                            distance = rep3;
                            rep3 = rep2;
                        }
                        rep2 = rep1;
                    }
                    rep1 = rep0;
                    rep0 = distance;
                }
                len = repLength(posState);
                state = state < 7 ? 8 : 11;
            } else {
                rep3 = rep2;
                rep2 = rep1;
                rep1 = rep0;
                len = matchLength(posState);
                state = state < 7 ? 7 : 10;
                var slot = tree(posSlots, (len < 4 ? len : 3) << 6, 6);
                if (slot < 4) {
                    rep0 = slot;
                } else {
                    var direct = (slot >> 1) - 1;
                    var dist = (2 + (slot & 1)) * Math.pow(2, direct);
                    if (slot < 14) {
                        dist += reverseTree(posDecoders, dist - slot, direct);
                    } else {
                        dist += directBits(direct - 4) * 16;
                        dist += reverseTree(align, 0, 4);
                    }
                    rep0 = dist;
                }
                if (rep0 === 0xFFFFFFFF) break;
            }
            for (len += 2; len > 0 && outPos < outSize; len--) put(out[outPos - rep0 - 1]);
        }
        return out.subarray(0, outPos);
    }

    return { decompress: decompress };
})();

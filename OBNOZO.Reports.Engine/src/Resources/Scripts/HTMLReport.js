/*
 * The report page's script. Every element with a data-lzma attribute holds a view model's JSON,
 * LZMA-compressed and base64-encoded: it is unpacked with LZMA.decompress and shown as tables; a
 * data-json attribute holds the JSON as it is. The data is shown as tables: an array of objects
 * as one table with a column per property, an object as a table of its properties, nested values
 * as nested tables. A section heading shows or hides its section.
 */
(function () {
    function unpack(base64) {
        var text = atob(base64), bytes = new Uint8Array(text.length);
        for (var i = 0; i < text.length; i++) bytes[i] = text.charCodeAt(i);
        var out = LZMA.decompress(bytes), parts = [];
        for (var start = 0; start < out.length; start += 8192) {
            parts.push(String.fromCharCode.apply(null, out.subarray(start, start + 8192)));
        }
        return JSON.parse(decodeURIComponent(escape(parts.join('')))); // the bytes are UTF-8
    }

    function element(name, text) {
        var node = document.createElement(name);
        if (text !== undefined) node.textContent = text;
        return node;
    }

    function render(value) {
        if (value === null || value === undefined) return document.createTextNode('');
        if (Array.isArray(value)) {
            if (value.length === 0) return document.createTextNode('');
            if (typeof value[0] !== 'object' || value[0] === null) return document.createTextNode(value.join(', '));
            var columns = [];
            value.forEach(function (item) {
                Object.keys(item || {}).forEach(function (key) {
                    if (columns.indexOf(key) < 0) columns.push(key);
                });
            });
            var table = element('table'), head = element('tr');
            columns.forEach(function (key) { head.appendChild(element('th', key)); });
            table.appendChild(head);
            value.forEach(function (item) {
                var row = element('tr');
                columns.forEach(function (key) {
                    var cell = element('td');
                    cell.appendChild(render(item ? item[key] : null));
                    row.appendChild(cell);
                });
                table.appendChild(row);
            });
            return table;
        }
        if (typeof value === 'object') {
            var properties = element('table');
            Object.keys(value).forEach(function (key) {
                var row = element('tr'), cell = element('td');
                row.appendChild(element('th', key));
                cell.appendChild(render(value[key]));
                row.appendChild(cell);
                properties.appendChild(row);
            });
            return properties;
        }
        return document.createTextNode(String(value));
    }

    function show() {
        var packed = document.querySelectorAll('[data-lzma]');
        for (var i = 0; i < packed.length; i++) {
            try {
                packed[i].appendChild(render(unpack(packed[i].getAttribute('data-lzma'))));
            } catch (e) {
                packed[i].appendChild(element('p', 'The data could not be read: ' + e));
            }
        }
        var plain = document.querySelectorAll('[data-json]');
        for (i = 0; i < plain.length; i++) {
            plain[i].appendChild(render(JSON.parse(plain[i].getAttribute('data-json') || 'null')));
        }
        var headings = document.querySelectorAll('section > h2');
        for (i = 0; i < headings.length; i++) {
            headings[i].addEventListener('click', function () {
                this.parentNode.classList.toggle('collapsed');
            });
        }
    }

    if (document.readyState === 'loading') document.addEventListener('DOMContentLoaded', show);
    else show();
})();

var data = { length: 2 };
total = data.length;
eval("total++");
with (data) {
    total = length;
}

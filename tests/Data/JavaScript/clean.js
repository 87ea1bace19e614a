var total = 0;
for (var i = 0; i < 10; i++) {
    total += i;
}
document.title = String(total);
